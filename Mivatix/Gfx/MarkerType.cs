/*
 * Seven marker shapes; each name's suffix marks it as 2D or 3D.
 */
namespace Mivatix.Gfx
{
	public enum MarkerType
	{
		Square2D,
		Circle2D,
		Cross2D,
		Pyramid3D,
		Cube3D,
		VShape2D,
		Diamond3D
	}
}
