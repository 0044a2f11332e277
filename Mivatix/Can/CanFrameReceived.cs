/*
 * Callback signature through which hardware hands each received CAN frame to its subscriber.
 */
namespace Mivatix.Can
{
    public delegate void CanFrameReceived(CanFrame Frame);
}
