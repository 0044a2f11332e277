/*
 * Signature for handlers that receive a sender and a distance value.
 */
namespace Mivatix.Reg
{
	public delegate void DistanceReachedEventHandler(object sender, float distance);
}
