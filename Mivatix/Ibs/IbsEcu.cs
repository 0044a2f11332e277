/*
 * Builds and reads the eight-byte configuration frames exchanged with a partner ECU, and caches
 * the parameter values it reports. The request and set methods build a ConfigurationMessage and
 * turn it into an IbsMessage from MasterAddress to SourceAddress, which they return for the caller
 * to send. Incoming frames go through ParseConfigurationMessage, which updates Parameters and
 * raises ParameterReceived. GetParameterValue reads that cache and records each id it lacks, so
 * RequestMissingParameters can later build one request per recorded id and empty the record. The
 * version properties decode shared parameters from the cache and fall back to zero when a read
 * fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mivatix.Ibs
{
    /// <summary>
    /// Base class for partner devices that support the ECU protocol.
    /// </summary>
    public abstract class IbsEcu : IbsPartnerDevice
    {
        // Enumerations

        public enum SharedParameterId : ushort
        {
            /// <summary>
            /// The version properties below read CFG_BL_ECU_SW_VERSION, CFG_BL_SW_VERSION and
            /// CFG_BL_HW_VERSION from the cache by these ids.
            /// </summary>
            CFG_BL_HW_VERSION = 64000,
            CFG_BL_SW_VERSION = 64001,
            CFG_BL_ECU_SW_VERSION = 64002,
            CFG_BL_SERIAL_NR = 64003,
            CFG_BL_CAN_SA = 64004,
            CFG_BL_CAN_MANUFACTURER = 64005,
            CFG_BL_CAN_FUNCTION = 64006,
            CFG_BL_CAN_DEVICE_CLASS = 64007,
            CFG_BL_CAN_INDUSTRY_GROUP = 64008,
            CFG_BL_ECU_TYPE = 64009,
            CFG_BL_FLASH_STATE = 64010,
            CFG_BL_SELFCONFIGURABLE_ADDRESS = 64011,
            CFG_BL_ECU_STARTADDRESS = 64012,
            CFG_BL_SA_CLAIM_START = 64013,
            ALL = 64255,
            ID_UNKNOWN = 65535
        }

        /// <summary>
        /// The numeric value of each mode goes into the low three bits of data byte 1 (mask 0x07),
        /// so modes must stay below 8 and their order is part of the frame format.
        /// </summary>
        public enum ParameterMode
        {
            REQUEST_PRM_COUNT,
            REQUEST_PRM,
            MODIFY_PRM,
            REPORT_PRM,
            REPORT_PRM_COUNT,
            RESET_DEFAULTS
        }

        /// <summary>
        /// The numeric value of each type goes into bits 3 to 5 of data byte 1 (mask 0x38), so
        /// reordering these members changes what is sent and decoded.
        /// </summary>
        public enum ParameterType
        {
            UINT8,
            UINT16,
            UINT32,
            INT8,
            INT16,
            INT32,
            FLOAT
        }

        /// <summary>
        /// Value must be boxed as the exact .NET type matching Type for INT16, INT32, UINT16,
        /// UINT32 and FLOAT, because ToIbsMessage unboxes it with a direct cast; a boxed int with
        /// Type UINT16 throws InvalidCastException.
        /// </summary>
        public struct EcuParameter
        {
            public UInt16 ID { get; set; }
            public ParameterType Type { get; set; }
            public object Value { get; set; }
        }

        /// <summary>
        /// Frame layout: byte 0 stays zero, byte 1 holds type and mode, bytes 2 and 3 the parameter
        /// id, and the value is right-aligned: one byte at 7, two at 6 and 7, four at 4 to 7.
        /// </summary>
        private struct ConfigurationMessage
        {
            public EcuParameter Parameter;
            public byte ParameterGroup;
            public ParameterMode Mode;

            public IbsMessage ToIbsMessage(byte sa, byte da)
            {
                IbsMessage message = new IbsMessage() { Data = new byte[8], DLC = 8 };
                UInt16 value_PGN;
                byte[] value;

                message.DLC = 8;
                message.SourceAddress = sa;
                message.Priority = IbsPriority.VeryLow;
                // PDU_Format 0xEF matches IbsDeviceBase.PGN_PROPRIETARY_A, and the destination
                // address goes into PDU_Specific.
                message.ParameterGroupNumber = new IbsParameterGroupNumber
                    {
                        PDU_Format = 0xEF,
                        PDU_Specific = da
                    };

                // Example: Type UINT16 (1) and Mode MODIFY_PRM (2) give (1 << 3) | 2 = 0x0A.
                message.Data[1] = (byte)(0
                    | (((byte)(Parameter.Type)) << 3)
                    | ((byte)Mode));

                // A reset frame carries the parameter group in byte 2 instead of an id and sends
                // no value.
                if (Mode == ParameterMode.RESET_DEFAULTS)
                {
                    message.Data[2] = ParameterGroup;
                }
                else
                {
                    value_PGN = Parameter.ID;
                    // BitConverter uses host byte order; on a little-endian host id 64002 (0xFA02)
                    // gives Data[2] = 0x02 and Data[3] = 0xFA.
                    value = BitConverter.GetBytes(value_PGN);
                    message.Data[2] = value[0];
                    message.Data[3] = value[1];

                    // Request frames leave Type at its default UINT8 and Value null;
                    // Convert.ToByte(null) returns 0, so byte 7 is zero.
                    switch (Parameter.Type)
                    {
                        case ParameterType.INT8:    // Send 1 byte
                            // Convert.ToSByte throws OverflowException outside -128 to 127; the
                            // byte cast keeps the two's complement bits, so -1 is sent as 0xFF.
                            message.Data[7] = (byte)Convert.ToSByte(Parameter.Value);
                            break;

                        case ParameterType.INT16:   // Send 2 bytes
                            value = BitConverter.GetBytes((Int16)(Parameter.Value));
                            Array.Copy(value, 0, message.Data, 6, 2);
                            break;

                        case ParameterType.INT32:   // Send 4 bytes
                            value = BitConverter.GetBytes((Int32)(Parameter.Value));
                            Array.Copy(value, 0, message.Data, 4, 4);
                            break;

                        case ParameterType.UINT8:   // Send 1 byte
                            message.Data[7] = Convert.ToByte(Parameter.Value);
                            break;

                        case ParameterType.UINT16:  // Send 2 bytes
                            value = BitConverter.GetBytes((UInt16)(Parameter.Value));
                            Array.Copy(value, 0, message.Data, 6, 2);
                            break;

                        case ParameterType.UINT32:  // Send 4 bytes
                            value = BitConverter.GetBytes((UInt32)(Parameter.Value));
                            Array.Copy(value, 0, message.Data, 4, 4);
                            break;

                        case ParameterType.FLOAT:   // Send 4 bytes
                            value = BitConverter.GetBytes((float)(Parameter.Value));
                            Array.Copy(value, 0, message.Data, 4, 4);
                            break;

                        default:
                            break;
                    }
                }
                return message;
            }

            public void FromIbsMessage(IbsMessage message)
            {
                // Example: byte 1 = 0x0B decodes to mode 3 (REPORT_PRM) and type 1 (UINT16).
                Mode = (ParameterMode)(message.Data[1] & 0x07);
                Parameter.Type = (ParameterType)((message.Data[1] & 0x38)
                    >> 3);
                Parameter.ID = BitConverter.ToUInt16(message.Data, 2);

                // Add new parameter
                if (Mode == ParameterMode.REPORT_PRM)
                {
                    // Only reports fill Value; other modes, and a type field of 7, leave Value
                    // null.
                    switch (Parameter.Type)
                    {
                        case ParameterType.INT8:
                            Parameter.Value = (SByte)message.Data[7];
                            break;
                        case ParameterType.INT16:
                            Parameter.Value = BitConverter.ToInt16(message.Data, 6);
                            break;
                        case ParameterType.INT32:
                            Parameter.Value = BitConverter.ToInt32(message.Data, 4);
                            break;
                        case ParameterType.UINT8:
                            Parameter.Value = message.Data[7];
                            break;
                        case ParameterType.UINT16:
                            Parameter.Value = BitConverter.ToUInt16(message.Data, 6);
                            break;
                        case ParameterType.UINT32:
                            Parameter.Value = BitConverter.ToUInt32(message.Data, 4);
                            break;
                        case ParameterType.FLOAT:
                            Parameter.Value = BitConverter.ToSingle(message.Data, 4);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The sender passed to handlers is the boxed EcuParameter, not this ECU.
        /// </summary>
        public event EventHandler ParameterReceived;
        /// <summary>
        /// Holds at most one entry per id, kept so by ParseConfigurationMessage.
        /// </summary>
        public List<EcuParameter> Parameters;
        /// <summary>
        /// Ids asked for through GetParameterValue but not yet cached, without duplicates.
        /// </summary>
        private readonly List<UInt16> missingParameterIds;


        protected IbsEcu(IbsNAME name, IbsMask mask)
            : base(name, mask)
        {
            this.Parameters = new List<EcuParameter>();
            this.missingParameterIds = new List<UInt16>();
        }


        // ECU Protocol

        public IbsMessage RequestVersion()
        {
            return RequestParameter((ushort)SharedParameterId.CFG_BL_ECU_SW_VERSION);
        }

        public IbsMessage RequestParameter(UInt16 id)
        {
            // The nested initializer sets ID on the struct field of the new value; Type stays
            // UINT8 and Value null.
            ConfigurationMessage data = new ConfigurationMessage
            {
                Mode = ParameterMode.REQUEST_PRM,
                Parameter =
                {
                    ID = id
                }
            };
            // Source is the master that owns this partner and destination is the partner's own
            // address.
            return data.ToIbsMessage(MasterAddress, SourceAddress);
        }

        public IbsMessage SetParameterValue(UInt16 id, ParameterType type, object value)
        {
            EcuParameter parameter = new EcuParameter 
            { 
                ID = id, 
                Type = type, 
                Value = value 
            };
            ConfigurationMessage data = new ConfigurationMessage 
            { 
                Mode = ParameterMode.MODIFY_PRM, 
                Parameter = parameter 
            };
            return data.ToIbsMessage(MasterAddress, SourceAddress);
        }

        public object GetParameterValue(UInt16 id)
        {
            // Get the parameter
            foreach (var prmX in Parameters)
            {
                // Linear scan; the first entry with a matching id wins.
                if (id == prmX.ID)
                {
                    return prmX.Value;
                }
            }

            // Parameter not found, add it to list on-demand
            if (!missingParameterIds.Contains(id))
            {
                // Recorded so the next RequestMissingParameters call asks for it; reads keep
                // throwing until a report for this id is parsed.
                missingParameterIds.Add(id);
            }
            
            // Throw an exception
            throw new Exception(
                string.Format(
                    "Parameter 0x{0:X4} not available",
                    id)
                );
        }

        public IbsMessage[] RequestMissingParameters()
        {
            // With nothing recorded an empty array is returned, never null.
            IbsMessage[] missingPrmMsgs = new IbsMessage[0];
            
            if(HasMissingParameters)
            {
                // Request missing parameters now
                int size = missingParameterIds.Count;
                missingPrmMsgs = new IbsMessage[size];
                // The ids are copied before clearing, so the record is empty on return and an id
                // is only recorded again after another failed read.
                ushort[] missingIds = missingParameterIds.ToArray();

                // Clear list for next calls
                missingParameterIds.Clear();

                // Request all missing parameters
                for (int idx = 0; idx < size; ++idx)
                {
                    missingPrmMsgs[idx] = RequestParameter(missingIds[idx]);
                }
            }

            return missingPrmMsgs;
        }

        protected IbsMessage ResetToDefaults(byte groupId)
        {
            var data = new ConfigurationMessage
            {
                Mode = ParameterMode.RESET_DEFAULTS,
                ParameterGroup = groupId
            };
            return data.ToIbsMessage(MasterAddress, SourceAddress);
        }

        protected void ParseConfigurationMessage(IbsMessage msg)
        {
            ConfigurationMessage data = new ConfigurationMessage();
            data.FromIbsMessage(msg);

            // Replacing in place keeps list order; a non-report frame with the same id also
            // replaces the entry, leaving its Value null.
            int idxExisting = Parameters.FindIndex(prm => prm.ID == data.Parameter.ID);
            if (idxExisting == -1)
            {
                Parameters.Add(data.Parameter);
            }
            else
            {
                Parameters[idxExisting] = data.Parameter;
            }
            
            // Raised for every parsed frame, whatever its mode.
            if (ParameterReceived != null) ParameterReceived(data.Parameter, EventArgs.Empty);
        }

        // Shared parameters

        public Version SoftwareVersion
        {
            get
            {
                try
                {
                    // Convert.ToUInt32 rounds a float and throws OverflowException for a negative
                    // value, which the catch below turns into 0.0.0. Example: 0x2105 gives major
                    // 2, minor 1, revision 5; bits above 15 are ignored.
                    UInt32 value = Convert.ToUInt32(GetParameterValue((ushort)SharedParameterId.CFG_BL_ECU_SW_VERSION));
                    int major = (int)(value & 0x0000F000) >> 12;
                    int minor = (int)(value & 0x00000F00) >> 8;
                    int revision = (int)(value & 0x000000FF);
                    return new Version(major, minor, revision);
                }
                catch(Exception)
                {
                    // Reached when the parameter is not cached too, in which case
                    // GetParameterValue has already recorded the id as missing.
                    return new Version(0,0,0);
                }
            }
        }

        public Version BootloaderVersion
        {
            get
            {
                try
                {
                    // Same bit layout as SoftwareVersion: major in bits 12 to 15, minor in 8 to
                    // 11, revision in 0 to 7.
                    UInt32 value = Convert.ToUInt32(GetParameterValue((ushort)SharedParameterId.CFG_BL_SW_VERSION));
                    int major = (int)(value & 0x0000F000) >> 12;
                    int minor = (int)(value & 0x00000F00) >> 8;
                    int revision = (int)(value & 0x000000FF);
                    return new Version(major, minor, revision);
                }
                catch (Exception)
                {
                    return new Version(0, 0, 0);
                }
            }
        }

        public byte HardwareVersion
        {
            get
            {
                try
                {
                    // The byte cast keeps only the low eight bits, so 0x1234 reads as 0x34.
                    return (byte)Convert.ToUInt32(GetParameterValue((ushort)SharedParameterId.CFG_BL_HW_VERSION));
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }


        // Functions

        public bool HasMissingParameters
        {
            get { return (missingParameterIds.Count > 0); }
        }
    }
}
