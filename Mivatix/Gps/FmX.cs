/*
 * Adapts the shared NMEA receiver base to this board. Parsing and the PVT solution come from the
 * base, and this class mainly decides which solution types count as a position fix. The board
 * starts in RTK fix mode, and ChangeOperationMode only swaps the local FixMode that Main reads.
 * Status properties report constants or the base parser's sentence and checksum-error counters.
 */
using System;
using Mivatix.Common;

namespace Mivatix.Gps
{
	/// <summary>
	/// GPS/GLONASS OEM Board
	/// </summary>
	/// <remarks>http://www.hemispheregps.com/en/product/fmx-gnss-receiver-module</remarks>
	public class FmX : NmeaReceiver
	{
		public FmX()
			: base()
		{
			FixMode = PositionFixMode.RTK;
		}
		
		/// <summary>
		/// Only Invalidate acts here; every other reset type is accepted and queues no command.
		/// </summary>
		public override void Reset(ResetType Type)
		{
			switch (Type)
			{
				case ResetType.Hard :
					break;
				case ResetType.Soft :
					break;
				case ResetType.StoredPosition :
					break;
				case ResetType.Configuration :
					break;
				case ResetType.Ephemeris :
					break;
				case ResetType.RTK :
					break;
				case ResetType.Attitude :
					break;
				case ResetType.Invalidate :
					Invalidate();
					break;
			}
		}
		
		public override void SetupAsRover(DiffCorrType DiCoType, ChannelConfiguration ChannelConfig,
		                                  string DiCoPort, int MaxAge, bool HighFixReliability,
		                                  bool SBAS, bool GLONASS, bool GALILEO, bool PPP, bool VRS)
		{
		}
		
		public override void SetupNtripConnection(string DiCoPort, DiffCorrType DiCoType,
		                                          string GgaPort, int GgaInterval)
		{
		}
		
		public override void SetupDiffCorr(string DiCoPort, DiffCorrType DiffCorrType)
		{
		}
		
		public override void SetupMaxDiffAge(int MaxAge)
		{
		}
		
		public override void SetupNMEAoutput(int Baudrate, float Interval, int Messages)
		{
		}
		
		public override void SaveCurrentConfiguration()
		{
		}
		
		/// <summary>
		/// This changes only how Main judges a fix, because no command is queued for the receiver.
		/// </summary>
		public override void ChangeOperationMode(PositionFixMode Mode)
		{
			FixMode = Mode;
		}
		
		public override void EnableMessages()
		{
		}
		
		public override void DisableMessages()
		{
		}

		public override PVT Main
		{
			get
			{
				// Main takes the base solution and overwrites PositionFix. In SBAS mode only
				// RTKFloatIonoCorr counts as fixed, and in every other mode only DGPS does. For
				// example, an RTK_Float solution in RTK mode reports PositionFix false.
				PVT pvt = base.Main;
				if (FixMode == PositionFixMode.SBAS)
				{
					pvt.PositionFix = pvt.Mode == SolutionType.RTKFloatIonoCorr;
				}
				else
				{
					pvt.PositionFix = pvt.Mode == SolutionType.DGPS;
				}
				return pvt;
			}
		}

		public override PVT Aux1
		{
			get { throw new NotImplementedException(); }
		}
		
		public override SatUsage Sats_Aux
		{
			get { throw new NotImplementedException(); }
		}
		public override int ElevationMask
		{
			set
			{
				if (value > 0)
				{
				}
			}
		}
		
		public override LBandInfo LBAS
		{
			get
			{
				// A new zeroed LBandInfo is built on each read, so power status and DC block
				// current always read 0.
				LBandInfo lbas = new LBandInfo();
				lbas.PowerStatus = 0;
				lbas.DcBlockCurrent = 0;
				return lbas;
			}
		}
		
		public override int RxState
		{
			get { return 0; }
		}
		
		public override int RxError
		{
			get { return 0; }
		}
		
		/// <summary>
		/// The value is read straight from the base's nmea parser counters, and nothing is cached
		/// here.
		/// </summary>
		public override int CrcErrors
		{
			get { return nmea.cntCRCErrors; }
		}
		
		public override int Interval { get; set; }

		public int GGACount
		{
			get { return nmea.cntGPGGA; }
		}
		
		public int GSVCount
		{
			get { return nmea.cntGPGSV; }
		}
		
		public int VTGCount
		{
			get { return nmea.cntGPVTG; }
		}
		
		public int GSACount
		{
			get { return nmea.cntGPGSA; }
		}
		
		public int ZDACount
		{
			get { return nmea.cntGPZDA; }
		}
	}
}
