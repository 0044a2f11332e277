/*
 * Base for partner devices that start with address 0xFE and match other devices' NAMEs through a
 * mask.
 */
using System;

namespace Mivatix.Ibs
{
    public abstract class IbsPartnerDevice : IbsDeviceBase, IEquatable<IbsNAME>
    {
        public byte MasterAddress;
        public IbsMask Mask { get; set; }

        protected IbsPartnerDevice(IbsNAME name, IbsMask mask)
            : base(name, 0xFE)
        {
            Mask = mask;
        }

        public virtual void Parse(IbsMessage message)
        {
        }

        public bool Ready
        {
            get { return SourceAddress < 254; }
        }

        /// <summary>
        /// Only fields whose bits are set in Mask are compared; a mask setting only
        /// ManufacturerCode matches any NAME with that manufacturer code.
        /// </summary>
        public bool Equals(IbsNAME other)
        {
            ulong otherMask = NAME.ToUInt64() & Mask.ToUInt64();
            ulong thisMask = other.ToUInt64() & Mask.ToUInt64();

            return otherMask.Equals(thisMask);
        }

    }
}
