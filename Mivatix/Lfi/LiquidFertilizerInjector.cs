/*
 * Holds one injector's state and converts it to and from raw IBS frames. Outgoing frames are built
 * from Command or Configuration, tagged in byte 0 (0 for speed and system, 1 for configuration)
 * and addressed to this partner's SourceAddress. Incoming frames tagged 0 update Status.
 * Multi-byte values are scaled fixed-point numbers sent high byte first.
 */
using System;
using Mivatix.Ibs;

namespace Mivatix.Lfi
{
    public class LiquidFertilizerInjector : IbsPartnerDevice
    {
        /// <summary>
        /// Public struct fields, so callers modify the stored values in place through these fields.
        /// </summary>
        public InjectorStatus_t Status;
        public SpeedAndSystemCommand_t Command;
        public ConfigurationCommand_t Configuration;


        public LiquidFertilizerInjector(IbsNAME name, IbsMask mask)
            : base(name, mask)
        {
        }


        public override void Parse(IbsMessage message)
        {
            // Other tags in byte 0 are ignored.
            if (message.Data[0] == 0)
            {
                Status.Parse(message);
            }
        }


        public IbsMessage SpeedAndSystemCommand(byte sender)
        {
            // Format 239 makes PDU_Specific the destination, here the injector's own address,
            // while sender becomes the source.
            IbsParameterGroupNumber pgn = new IbsParameterGroupNumber { PDU_Format = 239, PDU_Specific = this.SourceAddress };

            IbsMessage message = Command.ToIbsMessage();
            message.SourceAddress = sender;
            message.ParameterGroupNumber = pgn;

            return message;
        }


        public IbsMessage ConfigurationCommand(byte sender)
        {
            IbsParameterGroupNumber pgn = new IbsParameterGroupNumber { PDU_Format = 239, PDU_Specific = this.SourceAddress };

            IbsMessage message = Configuration.ToIbsMessage();
            message.SourceAddress = sender;
            message.ParameterGroupNumber = pgn;

            return message;
        }


        public struct InjectorStatus_t
        {
            public bool Alarm;
            public float ActualRating;


            public void Parse(IbsMessage message)
            {
                // True when either of the two low bits of byte 1 is set.
                Alarm = Convert.ToBoolean(message.Data[1] & 0x03);

                // Swaps bytes 2 and 3 inside the received buffer so that BitConverter on a
                // little-endian host reads the big-endian value; parsing the same message twice
                // would swap them back. Example: 0x01, 0x2C gives 300, so ActualRating is 30.0.
                Array.Reverse(message.Data, 2, 2);
                ActualRating = (BitConverter.ToInt16(message.Data, 2) / 10f);
            }


            public IbsMessage ToIbsMessage()
            {
                IbsMessage message = new IbsMessage();
                return message;
            }
        }


        public struct SpeedAndSystemCommand_t
        {
            public ushort GpsSpeed;
            public Common.OnOffStatus OnOffCommand;
            public Common.DirectionStatus MachineDirection;


            public IbsMessage ToIbsMessage()
            {
                IbsMessage message = new IbsMessage { DLC = 4, Priority = IbsPriority.VeryLow };
                message.Data = new byte[message.DLC];

                message.Data[0] = 0; // message contains Speed and System Commands

                var bytes = BitConverter.GetBytes(GpsSpeed);
                // On a little-endian host bytes[1] is the high byte, so 2500 (0x09C4) goes out as
                // 0x09 then 0xC4.
                message.Data[1] = bytes[1];
                message.Data[2] = bytes[0];

                byte onOffCommand = 0;
                bool dir = MachineDirection == Common.DirectionStatus.Forward;
                onOffCommand |= Convert.ToByte(dir);
                // Bit 0 is set only for Forward, and OnOffCommand starts at bit 2, so Forward with
                // an underlying on value of 1 gives 0x05.
                onOffCommand |= (byte)(Convert.ToByte(OnOffCommand) << 2);
                message.Data[3] = onOffCommand;

                return message;
            }
        }


        public struct ConfigurationCommand_t
        {
            public byte NumberOfElements;
            public float ElementWidth;
            public float DesiredElementFlow;
            public float DesiredRating;


            public IbsMessage ToIbsMessage()
            {
                IbsMessage message = new IbsMessage { DLC = 8, Priority = IbsPriority.VeryLow };
                message.Data = new byte[message.DLC];

                message.Data[0] = 1; // message contains Configuration Commands

                message.Data[1] = NumberOfElements;

                // Width is scaled by 100, flow and rating by 10, each truncated, so a width of 0.5
                // gives 50 and a rating of 12.5 gives 125.
                ushort temp = (ushort)(ElementWidth * 100f);
                byte[] array = BitConverter.GetBytes(temp);
                message.Data[2] = array[1];
                message.Data[3] = array[0];

                // Flow has a single byte, so only scaled values up to 25.5 fit.
                message.Data[4] = (byte)(DesiredElementFlow * 10f);

                temp = (ushort)(DesiredRating * 10f);
                array = BitConverter.GetBytes(temp);
                message.Data[5] = array[1];
                message.Data[6] = array[0];

                // Byte 7 is never written and stays zero.
                return message;
            }
        }
    }
}
