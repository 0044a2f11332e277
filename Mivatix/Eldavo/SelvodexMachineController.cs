using System;
using Mivatix.Common;
using Mivatix.Ibs;
using IbsNAME = Mivatix.Ibs.IbsNAME;
using IbsParameterGroupNumber = Mivatix.Ibs.IbsParameterGroupNumber;

namespace Mivatix.Eldavo
{
    /// <summary>
    /// Contains parsers specific to Selvodex machines.
    /// </summary>
    public class SelvodexMachineController : MachineController
    {
        private byte radioChannel;
        private float radioFrequency;
        private float heightOffsetFront;
        private float heightOffsetRear;
        private float vehicleHeadingOffset;

        /// <summary>
        /// Occurs when a new radio channel is used.
        /// </summary>
        public event EventHandler RadioChannelChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="SelvodexMachineController"/> class.
        /// </summary>
        public SelvodexMachineController()
            : base(default(IbsNAME), default(IbsMask))
        {
            // The base constructor receives default NAME and Mask, and both are set here.
            // FunctionInstance is not in the mask, so only the listed fields decide which devices
            // this controller handles.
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

        /// <summary>
        /// Interprets a CAN message.
        /// </summary>
        /// <param name="message">
        /// The CAN message.
        /// </param>
        public override void Parse(IbsMessage message)
        {
            // 0xEF is a PDU1 (destination-specific) format. Data[0] selects the message type, and
            // types other than 0x00 to 0x02 are ignored, and so are frames with no data.
            if (message.ParameterGroupNumber.PDU_Format == 0xEF && message.Data.Length > 0) // PDU1 format
            {
                switch (message.Data[0])
                {
                    case 0x00:
                        this.parseMachineStatus(message);
                        break;
                    case 0x01:
                        this.parseChannelStatus(message);
                        break;
                    case 0x02:
                        this.parseMachineStatus2(message);
                        break;
                }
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
            // In PDU1 the PDU_Specific byte holds the destination address, so this status goes to
            // the machine's SourceAddress.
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

            // The buffer length follows DLC. The layout is byte 0 type, byte 1 fix quality, bytes
            // 2 to 3 speed, byte 4 status bits.
            message.Data = new byte[message.DLC];

            message.Data[0] = 0x00; // Machine Message Type
            // The fix quality codes are 0, 1, 2, 4, 5 and 6, with 255 for any other solution type.
            // Code 3 is never sent.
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
            // Speed is sent with 0.001 resolution in host byte order (little-endian on common
            // hosts). For example, 2.5 becomes 2500, which is sent as 0xC4 0x09. Values above
            // 65.535 do not fit in 16 bits.
            Array.Copy(BitConverter.GetBytes((ushort)(GpsBasedSpeed * 1000)), 0, message.Data, 2, 2);

            message.Data[4] = 0; // Order Status
            // AutoSteerStatus goes in the low bits and the beeper starts at bit 2, so the status
            // value must stay below 4 to avoid overlapping the beeper.
            message.Data[4] |= Convert.ToByte(AutoSteerStatus); // Machine Status

            message.Data[4] |= (byte)((byte)Beeper << 2);

            // Beep just one time
            Beeper = BeeperType.Off;

            return message;
        }

        /// <summary>
        /// Builds a CAN message to change the radio channel.
        /// </summary>
        public IbsMessage ChannelCommand(byte channel)
        {
            var parameterGroupNumber = new IbsParameterGroupNumber {
                PDU_Format = 0xEF,
                PDU_Specific = SourceAddress
            };

            var message = new IbsMessage {
                DLC = 2,
                Priority = IbsPriority.High,
                SourceAddress = MasterAddress,
                ParameterGroupNumber = parameterGroupNumber
            };

            message.Data = new byte[message.DLC];
            message.Data[0] = 0x01; // Radio Message Type
            message.Data[1] = channel;
            return message;
        }

        private void parseMachineStatus(IbsMessage message)
        {
            // Byte 1 layout: bits 0 to 1 are direction, bits 2 to 3 the engage button, bits 4 to 5
            // the wheel steering mode, and bit 6 manual steering.
            MachineDirection = (DirectionStatus)(message.Data[1] & 3);
            AutoSteerButtonStatus = (ButtonStatus)((message.Data[1] >> 2) & 3);

            var steeringModeWheels = (byte)((message.Data[1] >> 4) & 3);

            ManualSteeringStatus = Convert.ToBoolean((message.Data[1] >> 6) & 1);

            // Speed is 0.001 per bit, little-endian, so a raw value of 2500 gives 2.5.
            WheelBasedSpeed = BitConverter.ToUInt16(message.Data, 2) * 0.001f;

            DayNightMode = Convert.ToBoolean(message.Data[4] & 1);

            // Lift heights are 0.01 m per bit, giving a range of 0 to 2.55 m. A raw value of 150
            // gives 1.5 m.
            HeightOffsetFront = message.Data[5] / 100.0f;
            HeightOffsetRear = message.Data[6] / 100.0f;

            switch (steeringModeWheels)
            {
                case 1: // Manual Steering Mode
                    WheelSteeringStatus = SteeringStatus.Normal;
                    break;
                case 2: // Automatic Steering Mode
                    WheelSteeringStatus = SteeringStatus.FourWheelSteering;
                    break;
                default:
                    WheelSteeringStatus = SteeringStatus.Uninitialized;
                    break;
            }
        }

        private void parseMachineStatus2(IbsMessage message)
        {
            if (WheelSteeringStatus == SteeringStatus.FourWheelSteering)
            {
                // The offset is 1/128 degree per bit with a -200 offset. A raw value of 25600
                // gives 0.0, and the range is -200 to about +312.
                VehicleHeadingOffset = (float)(BitConverter.ToUInt16(message.Data, 1) * 0.0078125 - 200.0);
            }
            else
            {
                // This depends on WheelSteeringStatus from the last type 0x00 message. When
                // steering is not On, the offset reads 0.
                VehicleHeadingOffset = 0.0f;
            }
        }

        private void parseChannelStatus(IbsMessage message)
        {
            var channel = message.Data[1];
            // The frequency is big-endian, and it is reversed in place, which changes message.Data
            // for any later reader. A raw value of 434000000 gives 434.0 MHz.
            Array.Reverse(message.Data, 2, 4);
            RadioFrequency = BitConverter.ToUInt32(message.Data, 2) * 0.000001f; // MHz

            // The event fires only on a change. Because the field starts at 0, a first report of
            // channel 0 raises no event.
            if (channel != RadioChannel)
            {
                RadioChannel = channel;
                var handler = RadioChannelChanged;
                if (handler != null)
                {
                    handler(this, null);
                }
            }
        }

        /// <summary>
        /// Gets the current radio channel.
        /// </summary>
        public byte RadioChannel
        {
            get { return radioChannel; }
            private set { radioChannel = value; }
        }

        /// <summary>
        /// Gets the current radio frequency in MHz.
        /// </summary>
        public float RadioFrequency
        {
            get { return radioFrequency; }
            private set { radioFrequency = value; }
        }

        /// <summary>
        /// Gets the height offset of the front lift in m.
        /// </summary>
        public float HeightOffsetFront
        {
            get { return heightOffsetFront; }
            private set { heightOffsetFront = value; }
        }

        /// <summary>
        /// Gets the height offset of the rear lift in m.
        /// </summary>
        public float HeightOffsetRear
        {
            get { return heightOffsetRear; }
            private set { heightOffsetRear = value; }
        }

        /// <summary>
        /// Gets the sideslip offset in degrees.
        /// </summary>
        public float VehicleHeadingOffset
        {
            get { return vehicleHeadingOffset; }
            private set { vehicleHeadingOffset = value; }
        }
    }
}
