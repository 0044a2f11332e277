/*
 * Two NTRIP correction solution kinds: VRS as 0 and FKP as 1.
 */
namespace Mivatix.Common
{
    public enum NtripSolutionType
    {
        VRS = 0,
        FKP = 1
    }
}
