namespace Mivatix.Scm
{
    /// <summary>
    /// Bits of the SCM settings' Messages mask, one per outgoing message: 4000 is 1, 4001 is 2,
    /// 4002 is 4, 4003 is 8, 4004 is 16 (as 028 frmAddOns sets them).
    /// </summary>
    public enum ScmMessageType
    {
        TractorStatus = 1,
        AttitudeStatus = 2,
        StatusFlags = 4,
        RasterStatus = 8,
        GpsStatus = 16
    }
}
