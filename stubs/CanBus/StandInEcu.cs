// Stand-in for a steering unit ECU (STU) on the ISOBUS, for the jobs that need a device to answer. It joins the
// CAN bus stand-in through the project's own MivatixSocketCan and IbsNetworkManagement, claims an address with the
// NAME that ObroRixNavigation's steering partner (and so 028's bus scan and flash wizard) looks for, or, as the
// implement steering unit, the NAME that ImplementNavigation's steering partner looks for, and then:
// - answers the parameter protocol of IbsEcu (proprietary A, data byte 0 = 0): a read of a parameter in its table
//   is answered with a report, a write is stored and reported back; its application type (parameter 342) is the
//   one it is started with (DEFAULT for the tractor unit);
// - sends the guidance machine status (PGN 0xAC) that SteeringController parses, reading as ready to steer;
// - takes a firmware download through DiagnosticServiceController's flash handshake (0xD1 verify, 0xD3 program
//   mode, 0xD2 address then data, each answered) and keeps the bytes it receives in Memory.
// Start: mono CanBus.exe [port] -ecu [address]   or   -implement <application type> [address]
using System;
using System.Collections.Generic;
using System.Threading;
using Mivatix.Can;
using Mivatix.Can.Resources.SocketCAN;
using Mivatix.Eldavo;
using Mivatix.Flash;
using Mivatix.Ibs;

namespace CanBus
{
    public class StandInEcu : IbsDevice
    {
        public static readonly IbsNAME SteeringUnit = new IbsNAME
        {
            ManufacturerCode = MC.NAVTRONICS,
            IndustryGroup = IG.GLOBAL,
            DeviceClass = DC.NON_SPECIFIC,
            Function = 16,
            FunctionInstance = 0
        };

        public static readonly IbsNAME ImplementSteeringUnit = new IbsNAME
        {
            ManufacturerCode = MC.NAVTRONICS,
            IndustryGroup = IG.AGRICULTURE,
            DeviceClass = DC.Human,
            Function = (byte)Mivatix.Common.Function.SteeringControlUnit,
            FunctionInstance = 1
        };

        /// <summary>
        /// Parameter table: the 8 data bytes of the report message for each parameter ID.
        /// </summary>
        readonly Dictionary<ushort, byte[]> parameters = new Dictionary<ushort, byte[]>();
        /// <summary>
        /// Firmware bytes received, by flash address.
        /// </summary>
        public readonly SortedDictionary<uint, byte> Memory = new SortedDictionary<uint, byte>();
        uint flashAddress;
        int dataFrom = -1;
        readonly ICanHardware can;
        readonly System.Timers.Timer tmrStatus;

        public StandInEcu(ICanHardware can, byte address, IbsNAME name, Mivatix.Common.IbsStuApplicationType application) : base(name, address, new IbsNetworkManagement(can))
        {
            this.can = can;
            Label = "STU stand-in";
            Set((ushort)IbsEcu.SharedParameterId.CFG_BL_HW_VERSION, IbsEcu.ParameterType.UINT8, 1);
            Set((ushort)IbsEcu.SharedParameterId.CFG_BL_SW_VERSION, IbsEcu.ParameterType.UINT32, 0x1000);
            Set((ushort)IbsEcu.SharedParameterId.CFG_BL_ECU_SW_VERSION, IbsEcu.ParameterType.UINT32, 0x1000);
            Set(342, IbsEcu.ParameterType.UINT8, (uint)application); // SteeringController.ApplicationType
            tmrStatus = new System.Timers.Timer(100);
            tmrStatus.Elapsed += (s, e) => { if (Online) SendGuidanceStatus(); };
            tmrStatus.Start();
        }

        /// <summary>
        /// Joins the bus stand-in on 127.0.0.1:29536 and claims the address.
        /// </summary>
        public static StandInEcu Start(byte address)
        {
            return Start(address, SteeringUnit, Mivatix.Common.IbsStuApplicationType.DEFAULT);
        }

        public static StandInEcu Start(byte address, IbsNAME name, Mivatix.Common.IbsStuApplicationType application)
        {
            MivatixSocketCan can = new MivatixSocketCan();
            can.Initialize(1, 250000, FrameType.EXTENDED);
            StandInEcu ecu = new StandInEcu(can, address, name, application);
            Thread.Sleep(700); // the manager subscribes to received frames after 500 ms
            ecu.Connect();
            return ecu;
        }

        public void Stop()
        {
            tmrStatus.Dispose();
            myIsoBus.Dispose();
            can.Terminate();
        }

        void Set(ushort id, IbsEcu.ParameterType type, uint value)
        {
            byte[] data = new byte[8];
            data[1] = (byte)(((int)type << 3) | (int)IbsEcu.ParameterMode.REPORT_PRM);
            BitConverter.GetBytes(id).CopyTo(data, 2);
            // The value ends at data[7]: 1 byte for the 8-bit types, 2 for the 16-bit, 4 for the rest.
            int size = type == IbsEcu.ParameterType.UINT8 || type == IbsEcu.ParameterType.INT8 ? 1
                : type == IbsEcu.ParameterType.UINT16 || type == IbsEcu.ParameterType.INT16 ? 2 : 4;
            Array.Copy(BitConverter.GetBytes(value), 0, data, 8 - size, size);
            parameters[id] = data;
        }

        public override void HandleDestinationSpecific(IbsMessage message)
        {
            if (message.ParameterGroupNumber.PDU_Format != IbsDeviceBase.PGN_PROPRIETARY_A)
                return;
            if (dataFrom == message.SourceAddress)
            {
                // The frame after an address is raw firmware data, DLC bytes of it.
                for (int i = 0; i < message.DLC; i++)
                    Memory[flashAddress + (uint)i] = message.Data[i];
                dataFrom = -1;
                Reply(message, new FlashDevice.FlashAddressMessage { FlashAddress = flashAddress }.ToIbsMessage());
                return;
            }
            switch (message.Data[0])
            {
                case FlashDevice.configuration:
                    ushort id = BitConverter.ToUInt16(message.Data, 2);
                    IbsEcu.ParameterMode mode = (IbsEcu.ParameterMode)(message.Data[1] & 0x07);
                    if (mode == IbsEcu.ParameterMode.MODIFY_PRM)
                    {
                        parameters[id] = (byte[])message.Data.Clone();
                        parameters[id][1] = (byte)((message.Data[1] & 0x38) | (int)IbsEcu.ParameterMode.REPORT_PRM);
                    }
                    if ((mode == IbsEcu.ParameterMode.MODIFY_PRM || mode == IbsEcu.ParameterMode.REQUEST_PRM) && parameters.ContainsKey(id))
                        Reply(message, new IbsMessage { Data = (byte[])parameters[id].Clone(), DLC = 8 });
                    break;
                case FlashDevice.flashVerifyFlash:
                case FlashDevice.flashProgrammingMode:
                    Reply(message, new IbsMessage { Data = (byte[])message.Data.Clone(), DLC = message.DLC });
                    break;
                case FlashDevice.flashAddres:
                    flashAddress = BitConverter.ToUInt32(message.Data, 2);
                    dataFrom = message.SourceAddress;
                    Reply(message, new IbsMessage { Data = (byte[])message.Data.Clone(), DLC = message.DLC });
                    break;
            }
        }

        void Reply(IbsMessage request, IbsMessage answer)
        {
            answer.SourceAddress = SourceAddress;
            answer.Priority = IbsPriority.VeryLow;
            answer.ParameterGroupNumber = new IbsParameterGroupNumber { PDU_Format = IbsDeviceBase.PGN_PROPRIETARY_A, PDU_Specific = request.SourceAddress };
            myIsoBus.Send(answer);
        }

        void SendGuidanceStatus()
        {
            IbsMessage message = new SteeringController.GuidanceMachineStatus
            {
                EstimatedCurvature = 0x7D80, // straight ahead
                SteeringSystemReadiness = SteeringController.SteeringSystemReadinessType.SystemIsReady,
                SteeringInputPosition = SteeringController.SteeringInputPositionStatus.CorrectPosition
            }.ToIbsMessage();
            message.SourceAddress = SourceAddress;
            message.Priority = IbsPriority.High;
            message.ParameterGroupNumber = new IbsParameterGroupNumber { PDU_Format = 0xAC, PDU_Specific = 0xFF };
            myIsoBus.Send(message);
        }
    }
}
