/*
 * Plain X, Y, Z float value; a default instance is all zeros.
 */
namespace Mivatix.Gfx
{
	public struct Point3D
	{
		public float X{get;set;}
		public float Y{get;set;}
		public float Z{get;set;}
	}
}
