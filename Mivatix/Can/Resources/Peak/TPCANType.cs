namespace Mivatix.Can.Resources.Peak
{
    #region Enumerations

    /// <summary>
    /// Represends a PCAN hardware type
    /// </summary>
    public enum TPCANType : byte
    {
        /// <summary>
        /// PCAN-ISA 82C200
        /// </summary>
        PCAN_TYPE_ISA = 1,

        /// <summary>
        /// PCAN-ISA SJA1000
        /// </summary>
        PCAN_TYPE_ISA_SJA = 0x09,

        /// <summary>
        /// PCAN-ISA82C200 physical coonected to PHYTEC main board
        /// </summary>
        PCAN_TYPE_ISA_PHYTEC = 0x04,

        /// <summary>
        /// PCAN-Dongle SJA1000 (parallel port interface)
        /// </summary>
        PCAN_TYPE_DNG = 0x02,

        /// <summary>
        /// PCAN-Dongle 82C200 (parallel port interface)
        /// </summary>
        PCAN_TYPE_DNG_EPP = 0x03,

        /// <summary>
        /// PCAN-Dongle SJA1000 (parallel port interface)
        /// </summary>
        PCAN_TYPE_DNG_SJA = 0x05,

        /// <summary>
        /// PCAN-Dongle SJA1000 (parallel port interface)
        /// </summary>
        PCAN_TYPE_DNG_SJA_EPP = 0x06
    };

    #endregion
}
