/*
 * Names three reference points: the antenna and the two axles.
 */
namespace Mivatix.Gfx
{
	public enum ArrowReference
	{
		Antenna,
		RearAxle,
		FrontAxle
	};
}
