namespace Mivatix.Das
{
	using System;
	
	/// <summary>
	/// Represents an exception related to DasLib.
	/// </summary>
	public class DasException : Exception
	{
		/// <summary>
		/// Initializes a new instance of the <see cref='DasException'/> class.
		/// </summary>
		public DasException()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref='DasException'/> class with a message
		/// that describes the exception.
		/// </summary>
		public DasException(string Message) 
			: base(Message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref='DasException'/> class with a message
		/// that describes the exception and an inner exception which was caught.
		/// </summary>
		public DasException(string Message, Exception InnerException)
			: base(Message, InnerException)
		{
		}
	}
}
