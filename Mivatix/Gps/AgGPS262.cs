/*
 * Adapts the generic NMEA receiver base to one receiver model, keeping its parsing and overriding
 * a few behaviours. The constructor sets a fix mode, ChangeOperationMode can replace it, and the
 * Main getter reads it to decide which solution type counts as a position fix. EnableMessages and
 * DisableMessages write framed binary commands to the inherited serialPort. Most setup methods and
 * auxiliary properties are empty or return default values, while the counters read from the
 * inherited nmea object.
 */
using System;
using Mivatix.Common;

namespace Mivatix.Gps
	{
	public class AgGPS262 : NmeaReceiver
		{
		#region Constructors and Destructors

		public AgGPS262 ()
			{
			// Because Main only tests for RTK, this default makes RTK_Float, not RTK_Fixed, the
			// solution type that counts as a fix.
			FixMode = PositionFixMode.RTK2;
			}

		#endregion

		#region Public Methods and Operators

		public override void Reset (ResetType Type)
			{
			// Only Invalidate has an effect; every other reset type reaches break and does
			// nothing.
			switch (Type)
				{
				case ResetType.Hard:
					break;

				case ResetType.Soft:
					break;

				case ResetType.StoredPosition:
					break;

				case ResetType.Configuration:
					break;

				case ResetType.Ephemeris:
					break;

				case ResetType.RTK:
					break;

				case ResetType.Attitude:
					break;

				case ResetType.Invalidate:
					Invalidate ();
					break;
				}
			}

		public override void SetupAsRover (DiffCorrType DiCoType, ChannelConfiguration ChannelConfig, string DiCoPort, int MaxAge, bool HighFixReliability, bool SBAS, bool GLONASS, bool GALILEO, bool PPP, bool VRS)
			{
			}

		public override void SetupNtripConnection (string DiCoPort, DiffCorrType DiCoType, string GgaPort, int GgaInterval)
			{
			}

		public override void SetupDiffCorr (string DiCoPort, DiffCorrType DiffCorrType)
			{
			}

		public override void SetupMaxDiffAge (int MaxAge)
			{
			}

		public override void SetupNMEAoutput (int Baudrate, float Interval, int Messages)
			{
			}

		public override void SaveCurrentConfiguration ()
			{
			}

		public override void ChangeOperationMode (PositionFixMode Mode)
			{
			FixMode = Mode;
			}

		#endregion

		#region Methods

		public override void EnableMessages ()
			{
			// While the port is closed the method returns without writing, so neither command is
			// sent.
			if(!serialPort.IsOpen)
				return;

			byte[] cmd;
			
			// PDOFF
			cmd = new byte[] {DLE, 0xBC, 0x00, 0x11, 0x11, ETX, 0x01, 0x00, 0x00, 0x02, 0x04, 0x00, DLE, ETX};
			serialPort.Write(cmd, 0, cmd.Length);

			// Messages ON
			cmd = new byte[] {DLE, 0x7A, 0x80, 0x00, 0x00, 0x00, 0x00, 0x0D, DLE, ETX};
			serialPort.Write(cmd, 0, cmd.Length);
			}

		public override void DisableMessages ()
			{
			// Unlike EnableMessages, this writes without first checking IsOpen.
			byte[] cmd = new byte[] { DLE, 0x7A, 0x80, 0x00, 0x00, 0x00, 0x00, 0x00, DLE, ETX };
			serialPort.Write(cmd, 0, cmd.Length);
			}
		#endregion

		#region Properties
		const byte ETX = 0x03;
		const byte DLE = 0x10;
		public override PVT Main {
			get {
				// Example: in the default RTK2 mode, a solution whose Mode is RTK_Fixed gets
				// PositionFix false, because only mode RTK makes RTK_Fixed count as a fix.
				var sol = base.Main;
				if(FixMode == PositionFixMode.RTK) {
					sol.PositionFix = sol.Mode == Mivatix.Common.SolutionType.RTK_Fixed;
					} 
				else {
					sol.PositionFix = sol.Mode == Mivatix.Common.SolutionType.RTK_Float;
					}
				return sol;
				}
			}

		public override PVT Aux1 {
			get { return new PVT(); }
			}

		public override SatUsage Sats_Aux {
			get { return new SatUsage(); }
			}

		public override int ElevationMask {
			set {
				}
			}

		public override LBandInfo LBAS {
			get { return default(LBandInfo); }
			}

		public override int RxState {
			get { return 0; }
			}

		public override int RxError {
			get { return 0; }
			}

		public override int CrcErrors {
			// This counter and the message counters below are read from the nmea object on each
			// access.
			get { return nmea.cntCRCErrors; }
			}

		public override int Interval {
			get;
			set;
			}

		public int GGACount {
			get {return nmea.cntGPGGA;}
			}
		public int GSVCount {
			get {return nmea.cntGPGSV;}
			}
		public int VTGCount {
			get {return nmea.cntGPVTG;}
			}
		public int GSACount {
			get {return nmea.cntGPGSA;}
			}
		#endregion
		}
	}
