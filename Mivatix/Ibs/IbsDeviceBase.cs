namespace Mivatix.Ibs
{
    /// <summary>
    /// Generic IBS device class.
    /// </summary>
    public class IbsDeviceBase
    {
        /// <summary>
        /// PGN PDU Format values; 0xEF (proprietary A) is the one ECU configuration messages use.
        /// </summary>
        public const byte PGN_PROPRIETARY_A = 0xEF;
        public const byte PGN_PROPRIETARY_B = 0xFF;

        public const byte PGN_GLOBAL_DESTINATION = 0xFF;
        public const byte PGN_GE_SECTION_CONTROL = 0x0A;

        /// <summary>
        /// Null address: used by units with no claimed address and compared against to reject a
        /// failed claim.
        /// </summary>
        public const byte SOURCE_ADDRESS_NULL = 0xFE; //254

        /// <summary>
        /// Label for debug information
        /// </summary>
        public string Label { get; set; }
        /// <summary>
        /// The NAME of this IBS device.
        /// 
        /// The NAME is used to identify the device on the ISOBUS.
        /// </summary>
        public IbsNAME NAME { get; set; }
        /// <summary>
        /// The preferred source address of this device
        /// </summary>
        public virtual byte SourceAddress { get; set; }

        /// <summary>
        /// The parameterless constructor leaves NAME and Label unset; only the address is given the
        /// null default.
        /// </summary>
        protected IbsDeviceBase()
        {
            SourceAddress = SOURCE_ADDRESS_NULL;
        }

        /// <summary>
        /// Creates a new IbsDevice.
        /// </summary>
        /// <param name="name">Name of device.</param>
        /// <param name="sourceAddress">Prefered source address of device.</param>
        public IbsDeviceBase(IbsNAME name, byte sourceAddress)
        {
            // Label is set empty so status text that concatenates it never gets null.
            Label = "";
            NAME = name;
            SourceAddress = sourceAddress;
        }
    }
}
