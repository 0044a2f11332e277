/*
 * Three device positions: the tractor itself, its front and its rear.
 */
namespace Mivatix.Common
{
    public enum DetectionDeviceType
    {
        Tractor,
        Front,
        Rear
    }
}
