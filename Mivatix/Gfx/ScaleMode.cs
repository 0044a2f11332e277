namespace Mivatix.Gfx
{
	/// <summary>
	/// Size steps ordered from smallest to largest; ScaleFree and FitInView (markers that follow the
	/// view) are drawn at scale 1.
	/// </summary>
	public enum ScaleMode
	{
		VerySmall,
		Small,
		Normal,
		Large,
		VeryLarge,
		ScaleFree,
		FitInView
	}
}
