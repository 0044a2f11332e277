using Mivatix.Common;
using Mivatix.Ibs;

namespace Mivatix.Eldavo
{
    public class ClaasMachineController : MachineController
    {
        /// <summary>
        /// This holds the last raw button value and is used only when IsXerion is set.
        /// </summary>
        private ButtonStatus storedStatus;
        private bool isXerion;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClaasMachineController"/> class.
        /// </summary>
        public ClaasMachineController()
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

            Mask = new IbsMask {
                ManufacturerCode = IbsMaskType.Care,
                IndustryGroup = IbsMaskType.Care,
                DeviceClass = IbsMaskType.Care,
                Function = IbsMaskType.Care
            };

            storedStatus = ButtonStatus.Default;
        }

        /// <summary>
        /// Interprets CAN messages.
        /// </summary>
        /// <param name="message">
        /// The CAN message.
        /// </param>
        public override void Parse(IbsMessage message)
        {
            switch (message.Identifier)
            {
                // Matching the full 29-bit identifier also fixes priority and source address, so
                // the same PGN from another sender is ignored.
                case 0x18EF1CD2: // Remote engage
                    this.parseRemoteEngage(message);
                    break;
                case 0x0CFE48D2: // Driving direction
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
            if (this.IsXerion)
            {
                // Only bit 2 of byte 0 is read, so the value is always 0 or 1.
                var remoteEngage = (ButtonStatus)((message.Data[0] >> 2) & 1);

                // Button Up message should not go into system
                if (this.storedStatus != ButtonStatus.Default || remoteEngage != ButtonStatus.Down)
                {
                    AutoSteerButtonStatus = remoteEngage;
                }

                // The stored value is updated even when the state was not passed on.
                this.storedStatus = remoteEngage;
            }
            else
            {
                AutoSteerButtonStatus = (ButtonStatus)((message.Data[0] >> 2) & 1);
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
            // Byte 7 is read, so an 8-byte frame is required. Values 0 and 1 map to Reverse and
            // Forwards, and anything else means Neutral.
            switch (message.Data[7])
            {
                case 0:
                    MachineDirection = DirectionStatus.Reverse;
                    break;
                case 1:
                    MachineDirection = DirectionStatus.Forward;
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
            // No steering status is built for this machine, so callers receive the default value.
            return default(IbsMessage);
        }

        public bool IsXerion
        {
            get { return isXerion; }
            set { isXerion = value; }
        }
    }
}
