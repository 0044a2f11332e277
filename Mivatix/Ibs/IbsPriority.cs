/*
 * Values 0 to 7 fit the three bits that IbsMessage.Identifier places at bits 26 to 28.
 */
namespace Mivatix.Ibs
{
    public enum IbsPriority : byte
    {
        Highest = 0,
        VeryHigh = 1,
        MediumHigh = 2,
        High = 3,
        Low = 4,
        MediumLow = 5,
        VeryLow = 6,
        Lowest = 7,
    }
}
