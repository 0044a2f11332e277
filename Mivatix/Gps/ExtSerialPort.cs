using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;

namespace Mivatix.Gps
{
	/// <summary>
	/// Extends the standard SerialPort in order to add a method
	/// that properly disposes of the internal serial stream
	/// if Mono has failed to initialize it in response to
	/// invalid parameters.
	/// </summary>
	/// <remarks>Workaround for Mono ticket 11767</remarks>
	public class ExtSerialPort : SerialPort
	{
		public ExtSerialPort()
		{
		}
		
		public ExtSerialPort(string portName) : base(portName)
		{
		}
		
		/// <summary>
		/// Looks up the private SerialPort field "internalSerialStream" by reflection. If this
		/// runtime has no field of that name, or it is still null, the method does nothing. Any
		/// exception from disposing the stream is swallowed, so a half-initialized stream cannot
		/// block disposal.
		/// </summary>
		public void DisposeInternalSerialStream()
		{	
			Type type = typeof(SerialPort);
			
			var fld = type.GetField("internalSerialStream", BindingFlags.NonPublic | BindingFlags.Instance);
			if (fld != null)
			{
				Stream internalStream = (Stream)fld.GetValue(this);
				if (internalStream != null)
				{
					try
					{
						internalStream.Dispose();
					}
					catch (Exception)
					{
					}
				}
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			// Disposes the internal stream before the base Dispose runs.
			DisposeInternalSerialStream();
			
			base.Dispose(disposing);
		}
	}
}
