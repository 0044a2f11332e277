namespace Mivatix.Common
{
    /// <summary>
    /// Format of the differential corrections. 0 counts as unset.
    /// </summary>
    public enum DiffCorrType
    {
        None = 0,
        RTCMv2 = 1,
        RTCM23 = 2,
        RTCMv3 = 3,
        CMR = 4
    }
}
