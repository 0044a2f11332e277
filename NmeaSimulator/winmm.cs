namespace NmeaSimulator {
	public class WinMM {
		/// <summary>
		/// Same value as the Windows multimedia API's device product-name length limit.
		/// </summary>
		public const int MAXPNAMELEN = 32;
	}
}
