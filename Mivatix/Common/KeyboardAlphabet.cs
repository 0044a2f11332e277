/*
 * Lists three keyboard layouts, each with a fixed value from 0 to 2.
 */
namespace Mivatix.Common
{
    public enum KeyboardAlphabet
    {
        English = 0,
        French = 1,
        German = 2
    }
}
