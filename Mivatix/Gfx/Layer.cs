/*
 * Four layer tags, numbered 0 through 3 in declared order.
 */
namespace Mivatix.Gfx
{
	public enum Layer
	{
		Overlap, HeightMap,VRA,Task
	}
}
