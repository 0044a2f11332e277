/*
 * Kinds of CAN message a frame can carry: standard identifier, extended identifier, or remote.
 */
namespace Mivatix.Can
{
    public enum CanMsgType { Standard, Extended, Remote }
}
