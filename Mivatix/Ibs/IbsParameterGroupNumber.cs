/*
 * Holds the three parts of a parameter group number and packs them into one integer.
 */
using System;

namespace Mivatix.Ibs
{
    public struct IbsParameterGroupNumber
    {
        public bool DataPage { get; set; }
        public byte PDU_Format { get; set; }
        public byte PDU_Specific { get; set; }

        /// <summary>
        /// DataPage goes to bit 16, PDU_Format to bits 8 to 15 and PDU_Specific to bits 0 to 7. For
        /// example, true, 0xEF and 0x20 give 0x1EF20.
        /// </summary>
        public uint ToUInt32()
        {
            uint pgn = (UInt32)(Convert.ToInt32(DataPage) << 16);
            uint pdu_f = (UInt32)(PDU_Format << 8);
            uint pdu_s = (UInt32)(PDU_Specific);

            return (pgn | pdu_f | pdu_s);
        }
    }
}
