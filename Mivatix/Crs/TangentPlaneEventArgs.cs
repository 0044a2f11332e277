using System;

namespace Mivatix.Crs
{
	/// <summary>
	/// Simple class with TangentPlane help info
	/// </summary>
	public class TangentPlaneEventArgs : System.EventArgs
	{
		/// <summary>The center of this plane</summary>
		public readonly Geodetic reference;

		/// <summary>
		/// Default constructor
		/// </summary>
		/// <param name="reference">The center of this tangent plane</param>
		public TangentPlaneEventArgs(Geodetic reference)
		{
			// Geodetic is a value: the handler gets a copy.
			this.reference	= reference;
		}
	}
}
