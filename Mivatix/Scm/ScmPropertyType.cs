/*
 * Value type codes, sent as one byte in PropertyMsg; Undefined or unknown codes produce no value.
 */
namespace Mivatix.Scm
{
    public enum ScmPropertyType
    {
        Undefined = 0,  //Undefined Type
        UnsignedByte = 1,
        UnsignedShort = 2,
        UnsignedInteger = 3,
        SignedByte = 4,
        SignedShort = 5,
        SignedInteger = 6,
        Float = 7,
        Double = 8,
        String = 9
    }
}
