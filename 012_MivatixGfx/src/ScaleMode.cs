namespace Mivatix.Gfx
{
	/// <summary>
	/// Size steps ordered from smallest to largest.
	/// </summary>
	public enum ScaleMode
	{
		VerySmall,
		Small,
		Normal,
		Large,
		VeryLarge
	}
}
