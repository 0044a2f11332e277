/*
 * Maps one proprietary frame, identifier 0x18FF5806, onto the inherited AutoSteerButtonStatus, and
 * ignores every other identifier. GuidanceStatus builds no frame for this machine.
 */
using Mivatix.Common;
using Mivatix.Ibs;

namespace Mivatix.Eldavo
{
    public class DeutzMachineController : MachineController
    {
        public DeutzMachineController()
            : base(default(IbsNAME), default(IbsMask))
        {
            NAME = new IbsNAME {
                SelfConfigurableAddress = false,
                ManufacturerCode = MC.Univeinbauer,
                IndustryGroup = IG.AGRICULTURE,
                DeviceClass = DC.NON_SPECIFIC,
                Function = 1,
                FunctionInstance = 0
            };

            // FunctionInstance and SelfConfigurableAddress are left out of the mask, so only the
            // four listed fields are matched.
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
                case 0x18FF5806: // Remote engage
                    this.parseRemoteEngage(message);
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
            // Only bit 0 of byte 4 is kept, so the cast always gets 0 or 1, and the frame must
            // carry at least five data bytes.
            AutoSteerButtonStatus = (ButtonStatus)(message.Data[4] & 0x01);
        }

        /// <summary>
        /// Builds a CAN message for steering.
        /// </summary>
        /// <returns>
        /// The CAN message.
        /// </returns>
        public override IbsMessage GuidanceStatus()
        {
            // Returns the default IbsMessage, so no steering frame is built here.
            return default(IbsMessage);
        }
    }
}
