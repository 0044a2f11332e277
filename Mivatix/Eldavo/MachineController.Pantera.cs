/*
 * Handles a harvester machine controller on the bus. Received frames are dispatched by exact match
 * of their full identifier, and speed, direction and the auto-steer button state are stored in
 * inherited properties. The class also builds two frames of its own: a guidance status frame that
 * carries the current auto-steer state in byte 4, and an empty heartbeat frame.
 */
using Mivatix.Ibs;
using Mivatix.Common;
using System;

namespace Mivatix.Eldavo
{
    /// <summary>
    /// 
    /// </summary>
    public class PanteraMachineController : MachineController
    {
        /// <summary>
        /// 
        /// </summary>
        public PanteraMachineController() : base(default(IbsNAME), default(IbsMask))
        {
            // The base constructor receives default values, and the actual NAME and Mask are
            // assigned afterwards.
            NAME = new IbsNAME
            {
                SelfConfigurableAddress = false,
                ManufacturerCode = MC.WELVEDEX,
                IndustryGroup = IG.AGRICULTURE,
                DeviceClass = DC.HARVESTER,
                Function = 16,
                FunctionInstance = 0,
            };

            Mask = new IbsMask
            {
                ManufacturerCode = unchecked((IbsMaskType)(-1)),
                IndustryGroup = unchecked((IbsMaskType)(-1)),
                DeviceClass = unchecked((IbsMaskType)(-1)),
                Function = unchecked((IbsMaskType)(-1)),
            };
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="message"></param>
        public override void Parse(IbsMessage message)
        {
            // The match is on the entire identifier value, so a frame differing in any bit of
            // these three identifiers falls through to the default case.
            switch (message.Identifier)
            {
                case 0x18EFFF00:
                    parseRemoteEngage(message);
                    break;
                case 0x18FE4800:
                    parseMachineStatus(message);
                    break;
                case 0x18ACFF00:
                    parseGuidanceStatus(message);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="message"></param>
        private static void parseGuidanceStatus(IbsMessage message)
        {
            float topLiftAngle = (BitConverter.ToUInt16(message.Data, 0) - 2008f);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="message"></param>
        private void parseMachineStatus(IbsMessage message)
        {
            // Bytes 0 and 1 are read in thousandths. For example, 1500 becomes a WheelBasedSpeed
            // of 1.5.
            WheelBasedSpeed = BitConverter.ToUInt16(message.Data, 0) * 0.001f;
            float gearRatio = (BitConverter.ToUInt32(message.Data, 2) * 0.001f);

            // Uses the two low bits of byte 7. A value of 2 matches no case and leaves
            // MachineDirection unchanged.
            switch (message.Data[7] & 3)
            {
                case 0:
                    MachineDirection = DirectionStatus.Forward;
                    break;
                case 1:
                    MachineDirection = DirectionStatus.Reverse;
                    break;
                case 3:
                    MachineDirection = DirectionStatus.Unavailable;
                    break;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="message"></param>
        private void parseRemoteEngage(IbsMessage message)
        {
            // Bit 1 of byte 2 becomes a ButtonStatus of 0 or 1.
            AutoSteerButtonStatus = (ButtonStatus)((message.Data[2] >> 1) & 0x01);
        }
        /// <summary>
        /// Display status of the AUTO STEER display button.
        /// </summary>
        public override IbsMessage GuidanceStatus()
        {
            IbsParameterGroupNumber pgn = new IbsParameterGroupNumber()
            {
                PDU_Format = (byte)PGN.Proprietary_B_First,
                PDU_Specific = 0xFF
            };

            // An 8-byte frame at the highest priority, broadcast through PDU_Specific 0xFF.
            IbsMessage message = new IbsMessage { DLC = 8, Priority = IbsPriority.Highest, SourceAddress = MasterAddress, ParameterGroupNumber = pgn };
            message.Data = new byte[message.DLC];
            message.Data[0] = 0x0F;
            message.Data[1] |= (byte)(0x40);
            message.Data[2] = 0xFF;
            message.Data[3] = 0xFF;
            message.Data[4] = 0xF1; // 11 11 00 01
            // Bit 2 of byte 4 carries AutoSteerStatus, so byte 4 reads 0xF1 when it is off and
            // 0xF5 when it is on.
            message.Data[4] |= (byte)(Convert.ToByte(AutoSteerStatus) << 2);  //set Auto Steer enable bit
            message.Data[5] = 0xFF;
            message.Data[6] = 0xFF;
            message.Data[7] = 0xFF;
            return message;
        }
        /// <summary>
        /// Private name of the device is unknown.
        /// </summary>
        /// <returns></returns>
        public IbsMessage HeartBeat()
        {
            IbsParameterGroupNumber pgn = new IbsParameterGroupNumber()
            {
                PDU_Format = (byte)PGN.Proprietary_A,
                PDU_Specific = (byte)SourceAddress
            };
            // The frame is sent from MasterAddress to this controller's SourceAddress with eight
            // zero data bytes.
            IbsMessage message = new IbsMessage { DLC = 8, Priority = IbsPriority.VeryLow, SourceAddress = MasterAddress, ParameterGroupNumber = pgn };
            message.Data = new byte[message.DLC];

            return message;
        }
    }
}
