/*
 * Each member has an explicit number from 0 to 12, and None is 0, so it is the value of any
 * unassigned field of this type.
 */
namespace Mivatix.Common
{
    /// <summary>
    /// Section controller on the ISOBUS.
    /// </summary>
    public enum IbsSectionControllerType
    {
        None = 0,
        SelvodexCondor = 1,
        SelvodexMilan = 2,
        SmartSwitch = 3,
        IsoBusTractor = 4,
        AuxV = 5,
        SectionControlTgse = 6,
        Sprayer = 7,
        ActuatorBox = 8,
        MilanCT = 9,
        MilanVT = 10,
        ExtVariableSectionController = 11,
        IntVariableSectionController = 12
    }
}
