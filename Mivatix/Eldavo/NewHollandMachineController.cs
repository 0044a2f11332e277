/*
 * Decodes proprietary PDU format 0xFF frames from three source addresses into the inherited
 * MachineController state. Parse picks the reader from SourceAddress together with PDU_Specific: 3
 * with 187 for the autosteer button, 23 with 29 for day/night mode from the working lights, and 19
 * with 112 for driving direction.
 */
using Mivatix.Common;
using Mivatix.Ibs;

namespace Mivatix.Eldavo
{
    public class NewHollandMachineController : MachineController
    {
        public NewHollandMachineController()
            : base(default(IbsNAME), default(IbsMask))
        {
            NAME = new IbsNAME {
                SelfConfigurableAddress = false,
                ManufacturerCode = MC.Factory725,
                IndustryGroup = IG.GLOBAL,
                DeviceClass = DC.NON_SPECIFIC,
                Function = 3,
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
            // A frame has a single SourceAddress, so at most one of these three blocks runs.
            if (message.SourceAddress == 3)
            {
                if (message.ParameterGroupNumber.PDU_Format == 0xFF)
                {
                    var pduSpecific = message.ParameterGroupNumber.PDU_Specific;

                    switch (pduSpecific)
                    {
                        case 187:
                            this.parseRemoteEngage(message);
                            break;
                    }
                }
            }
            if (message.SourceAddress == 23)
            {
                if (message.ParameterGroupNumber.PDU_Format == 0xFF)
                {
                    var pduSpecific = message.ParameterGroupNumber.PDU_Specific;

                    switch (pduSpecific)
                    {
                        case 29:
                            this.parseWorkingLights(message);
                            break;
                    }
                }
            }
            if (message.SourceAddress == 19)
            {
                if (message.ParameterGroupNumber.PDU_Format == 0xFF)
                {
                    var pduSpecific = message.ParameterGroupNumber.PDU_Specific;

                    switch (pduSpecific)
                    {
                        case 112:
                            this.parsePvedVehicleSpeed(message);
                            break;
                    }
                }
            }
        }

        private void parseRemoteEngage(IbsMessage message)
        {
            // Bits 2-3 of byte 0 hold a two-bit flag, and only FlagStatus.ON maps to Down while
            // every other value maps to Default.
            var remoteEngage = (FlagStatus)((message.Data[0] >> 2) & 0x03);
            AutoSteerButtonStatus = remoteEngage == FlagStatus.ON ? ButtonStatus.Down : ButtonStatus.Default;
        }

        private void parseWorkingLights(IbsMessage message)
        {
            // Bits 4-5 of byte 3 hold the working-lights flag, and DayNightMode is true only when
            // it equals FlagStatus.ON.
            var workingLights = (FlagStatus)((message.Data[3] >> 4) & 0x03);
            DayNightMode = workingLights == FlagStatus.ON;
        }

        private void parsePvedVehicleSpeed(IbsMessage message)
        {
            // The top two bits of byte 1 give the direction, and the value 2 matches no case, so
            // MachineDirection keeps its previous value.
            var directionValue = (message.Data[1] >> 6) & 0x03;
            switch (directionValue)
            {
                case 0: MachineDirection = DirectionStatus.Forward; break;
                case 1: MachineDirection = DirectionStatus.Reverse; break;
                case 3: MachineDirection = DirectionStatus.Unavailable; break;
            }
            // Bytes 2 and 3 form a 16-bit value with byte 3 high; for example, 0x00, 0x0A gives
            // 2560, which is 10 after dividing by 256 and about 2.78 after dividing by 3.6.
            var lowerByte = message.Data[2];
            var higherByte = message.Data[3] << 8;
            ushort speedValue = (ushort)(higherByte | lowerByte);
            float speed = speedValue / 256.0f / 3.6f;
        }
    }
}
