/*
 * Property identifiers are carried in PropertyMsg as two big-endian bytes after the length byte;
 * 100 is sent as 00 64.
 */
namespace Mivatix.Scm
{
    public enum ScmPropertyIds : short
    {
        GUIDANCE_FIELD_NAME = 100,
        CropRegistrationInputField1 = 101,
        CropRegistrationInputField2 = 102,
        CropRegistrationInputField3 = 103,
        CropRegistrationInputField4 = 104,
        CropRegistrationInputField5 = 105,
        CropRegistrationInputField6 = 106,
        TASK_PROPERTY_COMMENT = 107,
        Reserved = 110
    }
}
