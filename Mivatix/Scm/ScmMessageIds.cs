/*
 * Message ids are written as the two big-endian bytes after the sync word: 4000 goes out as 0F A0.
 */
namespace Mivatix.Scm
{
    public enum ScmMessageIds : short
    {
        PositionMain = 4000,
        AttitudeMain = 4001,
        ObroRixStatus = 4002,
        RasterStatus = 4003,
        GpsStatus = 4004,
        Property = 5000,
        PinkPlanterStatus = 6000,
        RemoteDinStatus = 6001,
        RemoteAdcStatus = 6002
    }
}
