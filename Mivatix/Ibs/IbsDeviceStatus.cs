namespace Mivatix.Ibs
{
	/// <summary>
	/// Connection state of a device, moving from Idle through Connecting to Online or Offline.
	/// </summary>
	public enum IbsDeviceStatus : byte
	{
		Idle = 0,			// not connected
		Connecting = 1,		// try to find device
		Online = 2,			// recived at least one ibs message
		Offline = 3			// disconnected
	}
}
