/*
 * Guidance kinds paired with a CategoryId when asking LicenseManager.HasActivation about an
 * activation.
 */
namespace Mivatix.Lic
{
    public enum GuidanceId
    {
        AutoSteering,
        TrackSteering,
        DrainSteering,
        SideShift,
        Plough,
        Grader,
        DiscSteering,
        OnlandPlough,
        PassiveImplementSteering
    }
}
