/*
 * Holds one mask value per part of a 64-bit NAME and packs them in the same bit positions IbsNAME
 * uses. The packed result can be ANDed with a packed NAME to keep only the chosen fields, as
 * IbsPartnerDevice.Equals does.
 */
namespace Mivatix.Ibs
{
    public struct IbsMask
    {
        public IbsMaskType SelfConfigurableAddress { get; set; }
        public IbsMaskType IndustryGroup { get; set; }
        public IbsMaskType DeviceClassInstance { get; set; }
        public IbsMaskType DeviceClass { get; set; }
        public IbsMaskType Function { get; set; }
        public IbsMaskType FunctionInstance { get; set; }
        public IbsMaskType EcuInstance { get; set; }
        public IbsMaskType ManufacturerCode { get; set; }
        public IbsMaskType IdentityNumber { get; set; }

        /// <summary>
        /// Each field is cut to its width before shifting, so an oversized value cannot spill into
        /// a neighbour. All-ones in every field gives 0xFFFE_FFFF_FFFF_FFFF, because bit 48 is
        /// never set.
        /// </summary>
        public ulong ToUInt64()
        {
            ulong temp = 0x0000_0000_0000_0000;

            temp |= (((uint)SelfConfigurableAddress & 0x01UL) << 63);
            temp |= (((uint)IndustryGroup & 0x07UL) << 60);
            temp |= (((uint)DeviceClassInstance & 0x0FUL) << 56);
            temp |= (((uint)DeviceClass & 0x7FUL) << 49);
            temp |= (((uint)Function & 0xFFUL) << 40);
            temp |= (((uint)FunctionInstance & 0x1FUL) << 35);
            temp |= (((uint)EcuInstance & 0x07UL) << 32);
            temp |= (((uint)ManufacturerCode & 0x7FFUL) << 21);
            temp |= ((uint)IdentityNumber & 0x1FFFFFUL);

            return temp;
        }
    }
}
