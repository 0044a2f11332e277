/*
 * Represents a device NAME as separate fields and converts it to and from the 64-bit packed form,
 * with the same bit positions IbsMask uses. IsValid checks that the three enum-typed fields hold
 * defined members. FunctionName turns the function byte into a readable name chosen by industry
 * group and device class. IbsNetworkManagement unpacks claimed names with FromUInt64 and compares
 * devices by their packed value.
 */
using System;

namespace Mivatix.Ibs
{
    public struct IbsNAME
    {
        public bool SelfConfigurableAddress { get; set; }
        public IG IndustryGroup { get; set; }
        public byte DeviceClassInstance { get; set; }
        public DC DeviceClass { get; set; }
        public byte Function { get; set; }
        public byte FunctionInstance { get; set; }
        public byte EcuInstance { get; set; }
        public MC ManufacturerCode { get; set; }
        public uint IdentityNumber { get; set; }

        /// <summary>
        /// Only IdentityNumber is masked here; the other fields are shifted as they are. FromUInt64
        /// gives the same values back only when each field fits its width, e.g. DeviceClassInstance
        /// 0–15, Function 0–255 and ManufacturerCode 0–2047. Bit 48 is never set.
        /// </summary>
        public ulong ToUInt64()
        {
            ulong temp = 0x0000000000000000;

            temp |= (Convert.ToUInt64(SelfConfigurableAddress) << 63);
            temp |= ((ulong)IndustryGroup << 60);
            temp |= ((ulong)DeviceClassInstance << 56);
            temp |= ((ulong)DeviceClass << 49);
            temp |= ((ulong)Function << 40);
            temp |= ((ulong)FunctionInstance << 35);
            temp |= ((ulong)EcuInstance << 32);
            temp |= ((ulong)ManufacturerCode << 21);
            temp |= (IdentityNumber & 0x1FFFFF);

            return temp;
        }

        /// <summary>
        /// Reverses ToUInt64: each field is shifted down and cut to its width, so any 64-bit input
        /// gives in-range field values, though the enum fields may hold numbers with no named
        /// member.
        /// </summary>
        public void FromUInt64(ulong name)
        {
            SelfConfigurableAddress = Convert.ToBoolean((name >> 63) & 0x01UL);
            IndustryGroup =           (IG)((name >> 60) & 0x07UL);
            DeviceClassInstance =     (byte)((name >> 56) & 0x0FUL);
            DeviceClass =             (DC)((name >> 49) & 0x7FUL);
            Function =                (byte)((name >> 40) & 0xFFUL);
            FunctionInstance =        (byte)((name >> 35) & 0x1FUL);
            EcuInstance =             (byte)((name >> 32) & 0x07UL);
            ManufacturerCode =        (MC)((name >> 21) & 0x7FFUL);
            IdentityNumber =          (uint)(name & 0x1FFFFFUL);
        }

        /// <summary>
        /// True only when ManufacturerCode, DeviceClass and IndustryGroup are each a defined member
        /// of their enum; a NAME read by FromUInt64 can carry any number in those bits.
        /// </summary>
        public bool IsValid
        {
            get
            {
                //Reject messages originating from preferred devices with manufacturer codes that do not match the mask
                if (!Enum.IsDefined(typeof(MC), ManufacturerCode)) return false;

                //Reject messages originating from preferred devices with device classes that do not match the mask
                if (!Enum.IsDefined(typeof(DC), DeviceClass)) return false;

                //Reject messages originating from preferred devices with industry groups that do not match the mask
                if (!Enum.IsDefined(typeof(IG),IndustryGroup)) return false;

                return true;
            }
        }

        public string FunctionName
        {
            get
            {   
                
                try
                {
                    // Values 0–127 are named from one shared enum. Higher values depend on the
                    // industry group and device class, and combinations not listed fall through to
                    // the plain number. Enum.ToString gives the number for a value that has no
                    // named member.
                    if (Function < 128)
                    {
                        FN fn = (FN)Function;
                        return fn.ToString();
                    }

                    if (IndustryGroup == 0 && DeviceClass == DC.NON_SPECIFIC) return ((FN_IG0_DC0)Function).ToString();
                    if (IndustryGroup == IG.AGRICULTURE && DeviceClass == DC.NON_SPECIFIC) return ((FN_IG2_DC0)Function).ToString();
                    if (IndustryGroup == IG.AGRICULTURE && DeviceClass == DC.TRACTOR) return ((FN_IG2_DC1)Function).ToString();
                    if (IndustryGroup == IG.AGRICULTURE && DeviceClass == DC.PRIMARY_TILLAGE) return ((FN_IG2_DC2)Function).ToString();
                    if (IndustryGroup == IG.AGRICULTURE && DeviceClass == DC.SECONDARY_TILLAGE) return ((FN_IG2_DC3)Function).ToString();
                    if (IndustryGroup == IG.AGRICULTURE && DeviceClass == DC.SEEDER) return ((FN_IG2_DC4)Function).ToString();
                    if (IndustryGroup == IG.AGRICULTURE && DeviceClass == DC.FERTILIZER) return ((FN_IG2_DC5)Function).ToString();
                    if (IndustryGroup == IG.AGRICULTURE && DeviceClass == DC.SPRAYER) return ((FN_IG2_DC6)Function).ToString();
                    if (IndustryGroup == IG.AGRICULTURE && DeviceClass == DC.HARVESTER) return ((FN_IG2_DC7)Function).ToString();
                    if (IndustryGroup == IG.AGRICULTURE && DeviceClass == DC.FORAGE) return ((FN_IG2_DC9)Function).ToString();
                }
                catch (Exception)
                {
                }

                return Function.ToString();
            }
        }

    }
}
