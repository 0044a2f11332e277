namespace Mivatix.Reg
{
	/// <summary>
	/// Task status.
	/// </summary>
	public enum TaskStatus
	{
		/// <summary>
		/// The status is unknown.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// The task or task source is stopped.
		/// </summary>
		Stopped = 1,

		/// <summary>
		/// The task or task source is recording.
		/// </summary>
		Recording = 2,

		/// <summary>
		/// The task or task source is pauzed.
		/// </summary>
		Pauzed = 3,

		/// <summary>
		/// The task or task source is interrupted by an outage.
		/// </summary>
		Outage = 4,
	}
}
