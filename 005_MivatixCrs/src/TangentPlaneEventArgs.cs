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
			// The handler gets this same Geodetic instance, so changes the handler makes are seen
			// by the sender.
			this.reference	= reference;
		}
	}
}
