/*
 * Mutable 2D point with an extra M value and an integer Id; the constructor leaves Id at 0.
 */
namespace Mivatix.Gfx
{
	public struct PointM
	{
		private int _id;
		private float _m;
		private float _x;
		private float _y;
		
		public PointM(float x, float y, float m) {
			_x = x;
			_y = y;
			_m = m;
			_id = 0;
		}
		
		public int Id {
			get {
				return _id;
			}
			set {
				_id = value;
			}
		}
		public float X {
			get {
				return _x;
			}
			set {
				_x = value;
			}
		}
		public float Y {
			get {
				return _y;
			}
			set {
				_y = value;
			}
		}
		public float M {
			get {
				return _m;
			}
			set {
				_m = value;
			}
		}
		
		/// <summary>
		/// Empty means X, Y and M are all zero; Id is ignored, so a default PointM is empty.
		/// </summary>
		public bool IsEmpty
		{
			get{				
					if (X==0 && Y==0 && M==0)
						return true;
					else
						return false;	
			}
		}
		
	}
}
