/*
 * Drives a receiver that is set up by text commands. Every setup, reset and mode call here only
 * appends command strings to the base's commandStack. Correction input goes to one fixed serial
 * port and NMEA output to another. The current FixMode both picks commands, such as the RTK reset,
 * and decides in Main which solution types count as a fix. Within this class, ChangeOperationMode
 * is the one call that both queues mode commands and updates FixMode, so mode switches should go
 * through it. Status properties return constants or the NMEA parser's counters.
 */
using System;
using System.Globalization;
using Mivatix.Common;

namespace Mivatix.Gps
{
	/// <summary>
	/// High precision geodetic receiver
	/// </summary>
	public class Smart6L : NmeaReceiver
	{
		///<remarks>Ref iCOP setup.lua</remarks>
		private const string dicoInputPort = "COM3";
		/// <summary>
		/// Both port names are written verbatim into commands. SetupNMEAoutput configures this
		/// output port and sends its logs to it.
		/// </summary>
		private const string nmeaOutputPort = "COM2";
		
		private readonly bool usesSlingshotGS;
		
		public Smart6L(bool usesSlingshotGS)
				: base()
		{
			this.usesSlingshotGS = usesSlingshotGS;
			// No commands are queued here, so Main judges fixes by the RTK rule (DGPS only) until
			// ChangeOperationMode runs.
			FixMode = PositionFixMode.RTK;
		}
		
		public override void Reset(ResetType Type)
		{
			switch (Type)
			{
				case ResetType.Hard :
					break;
				case ResetType.Soft :
					commandStack.Add("freset standard");
					break;
				case ResetType.StoredPosition :
					commandStack.Add("freset last_position");
					break;
				case ResetType.Configuration :
					commandStack.Add("freset command");
					break;
				case ResetType.Ephemeris :
					commandStack.Add("freset gpsephem");
					break;
				case ResetType.RTK :
					// The command depends on the current mode: in SBAS mode the pdp filter is
					// reset instead of the RTK engine. Hard and Attitude queue nothing.
					commandStack.Add(FixMode == PositionFixMode.SBAS ? "pdpfilter reset" : "rtkcommand reset");
					break;
				case ResetType.Attitude :
					break;
				case ResetType.Invalidate :
					Invalidate();
					break;
			}
		}
		
		public override int Interval { get; set; }
		
		public override PVT Main
		{
			get
			{
				PVT pvt = base.Main;
				// SBAS accepts RTKOrions, RTKFloatIonoCorr or RTK_Float. TERRASTAR accepts
				// RTKFloatIonoCorr, RTK_Float or Satellite. RTK and any other mode accept only
				// DGPS. For example, a Satellite solution is a fix in TERRASTAR mode but not in
				// SBAS mode.
				switch (FixMode)
				{
					case PositionFixMode.SBAS :
						pvt.PositionFix = pvt.Mode == SolutionType.RTKOrions
							|| pvt.Mode == SolutionType.RTKFloatIonoCorr
							|| pvt.Mode == SolutionType.RTK_Float;
						break;
					case PositionFixMode.TERRASTAR :
						pvt.PositionFix = pvt.Mode == SolutionType.RTKFloatIonoCorr
							|| pvt.Mode == SolutionType.RTK_Float
							|| pvt.Mode == SolutionType.Satellite;
						break;
					default :
						pvt.PositionFix = pvt.Mode == SolutionType.DGPS;
						break;
				}
				return pvt;
			}
		}
		
		public override PVT Aux1
		{
			get
			{
				// A fresh default PVT is returned on each read, and no auxiliary solution is
				// tracked.
				PVT pvt = new PVT();
				return pvt;
			}
		}
		
		public override SatUsage Sats_Aux
		{
			get { throw new NotImplementedException(); }
		}
		
		public override int RxState
		{
			get { return 0; }
		}
		
		public override int RxError
		{
			get { return 0; }
		}
		
		public override int CrcErrors
		{
			get { return nmea.cntCRCErrors; }
		}
		
		public override int ElevationMask
		{
			set
			{
				// Zero or negative masks are dropped, and so is any value set while disconnected;
				// none of them is queued.
				if (value > 0 && IsConnected)
				{
					commandStack.Add(string.Format("ecutoff {0}", value));
				}
			}
		}
		
		public override LBandInfo LBAS
		{
			get
			{
				LBandInfo lbas = new LBandInfo();
				lbas.PowerStatus = 0;
				lbas.DcBlockCurrent = 0;
				return lbas;
			}
		}
		
		public override void SetupAsRover(DiffCorrType DiCoType, ChannelConfiguration ChannelConfig, string DiCoPort,
		                                  int MaxAge, bool HighFixReliability, bool SBAS,
		                                  bool GLONASS, bool GALILEO, bool PPP, bool VRS)
		{
			// The method queues the same rover sequence for any argument values. It clears all
			// logs and sets automatic SBAS, pseudorange and RTK correction sources. It sets the
			// correction port to 19200 baud, enables and tunes the pdp and PPP filters, maps GGA
			// quality values, then saves through SaveCurrentConfiguration.
			commandStack.Add("unlogall true");
			commandStack.Add("sbascontrol enable auto 0");
			commandStack.Add("psrdiffsource auto any");
			commandStack.Add("rtksource auto any");
			// dicoInputPort is the correction input port, and SetupDiffCorr and
			// ChangeOperationMode set its interface mode.
			commandStack.Add(string.Format("serialconfig {0} 19200", dicoInputPort));
			commandStack.Add("pdpfilter enable");
			commandStack.Add("pdpmode relative auto");
			commandStack.Add("pdpvelocityout psr");
			commandStack.Add("pppdynamics auto");
			commandStack.Add("pppconvergedcriteria horizontal_stddev 0.20");
			commandStack.Add("ppptimeout 300");
			commandStack.Add("pppseed auto");
			commandStack.Add("ggaquality 3 ppp 10 ppp_converging 2 waas 9");
			SaveCurrentConfiguration();
		}
		
		public override void SetupNtripConnection(string DiCoPort, DiffCorrType DiCoType,
		                                          string GgaPort, int GgaInterval)
		{
			throw new NotImplementedException();
		}
		
		public override void SetupDiffCorr(string DiCoPort, DiffCorrType DiffCorrType)
		{
			// The correction type picks the receive format for the correction port. Any type other
			// than RTCMv2, RTCMv3 or CMR sets its input mode to none. rtksource is set to auto
			// afterwards in every case.
			switch (DiffCorrType)
			{
				case DiffCorrType.RTCMv2:
					commandStack.Add(string.Format("interfacemode {0} rtcm none off", dicoInputPort));
					break;
				case DiffCorrType.RTCMv3:
					commandStack.Add(string.Format("interfacemode {0} rtcmv3 none off", dicoInputPort));
					break;
				case DiffCorrType.CMR:
					commandStack.Add(string.Format("interfacemode {0} cmr none off", dicoInputPort));
					break;
				default:
					commandStack.Add(string.Format("interfacemode {0} none none off", dicoInputPort));
					break;
			}
			commandStack.Add("rtksource auto any");
		}
		
		public override void SetupMaxDiffAge(int MaxAge)
		{
			commandStack.Add(string.Format("rtktimeout {0}", MaxAge));
		}
		
		public override void SetupNMEAoutput(int baudrate, float interval, int messages)
		{
			// The output port is reconfigured to the given baud with 8N1 framing and its logs are
			// cleared. Then one log is added for each recognised bit set in messages.
			commandStack.Add(string.Format("serialconfig {0} {1} n 8 1 n off", nmeaOutputPort, baudrate));
			commandStack.Add(string.Format("unlogall {0}", nmeaOutputPort));
			// InvariantCulture keeps a dot in the rate, and {0:F1} gives one decimal. For example,
			// messages 0x0022 with interval 1 queues "log COM2 gpggalong ontime 1.0" and "log COM2
			// gpgsa ontime 1.0". Bits 0x0008 and 0x0400 add nothing.
			if ((messages & 0x0001) == 0x0001) // GPALM
				commandStack.Add(string.Format(CultureInfo.InvariantCulture,
				                               "log {1} gpalm ontime {0:F1}", interval, nmeaOutputPort));
			if ((messages & 0x0002) == 0x0002) // GPGGA
				commandStack.Add(string.Format(CultureInfo.InvariantCulture,
				                               "log {1} gpggalong ontime {0:F1}", interval, nmeaOutputPort));
			if ((messages & 0x0004) == 0x0004) // GPGLL
				commandStack.Add(string.Format(CultureInfo.InvariantCulture,
				                               "log {1} gpgll ontime {0:F1}", interval, nmeaOutputPort));
			// GRS and GSV use a fixed rate of 2 whatever interval is.
			if ((messages & 0x0010) == 0x0010) // GPGRS
				commandStack.Add(string.Format(CultureInfo.InvariantCulture,
				                               "log {0} gpgrs ontime 2", nmeaOutputPort));
			if ((messages & 0x0020) == 0x0020) // GPGSA
				commandStack.Add(string.Format(CultureInfo.InvariantCulture,
				                               "log {1} gpgsa ontime {0:F1}", interval, nmeaOutputPort));
			if ((messages & 0x0040) == 0x0040) // GPGSV
				commandStack.Add(string.Format(CultureInfo.InvariantCulture,
				                               "log {0} gpgsv ontime 2", nmeaOutputPort));
			if ((messages & 0x0080) == 0x0080) // GPRMC
				commandStack.Add(string.Format(CultureInfo.InvariantCulture,
				                               "log {1} gprmc ontime {0:F1}", interval, nmeaOutputPort));
			if ((messages & 0x0100) == 0x0100) // GPVTG
				commandStack.Add(string.Format(CultureInfo.InvariantCulture,
				                               "log {1} gpvtg ontime {0:F1}", interval, nmeaOutputPort));
			if ((messages & 0x0200) == 0x0200) // GPZDA
				commandStack.Add(string.Format(CultureInfo.InvariantCulture,
				                               "log {1} gpzda ontime {0:F1}", interval, nmeaOutputPort));
			if ((messages & 0x0800) == 0x0800) // GPGST
				commandStack.Add(string.Format(CultureInfo.InvariantCulture,
				                               "log {1} gpgst ontime {0:F1}", interval, nmeaOutputPort));
		}
		
		public override void SaveCurrentConfiguration()
		{
			commandStack.Add("saveconfig");
		}
		
		public override void ChangeOperationMode(PositionFixMode Mode)
		{
			// Modes other than SBAS, RTK and TERRASTAR queue nothing and leave FixMode as it was.
			switch (Mode)
			{
				case PositionFixMode.SBAS :
					commandStack.Add("rtksource none");
					commandStack.Add("psrdiffsource sbas");
					commandStack.Add("ppptimeout 5");
					FixMode = PositionFixMode.SBAS;
					break;
				case PositionFixMode.RTK :
					commandStack.Add("rtksource auto any");
					commandStack.Add("psrdiffsource auto any");
					// Returning to RTK sets the correction port back to RTCM v3, whatever
					// SetupDiffCorr chose earlier.
					commandStack.Add(string.Format("interfacemode {0} rtcmv3 none off", dicoInputPort));
					FixMode = PositionFixMode.RTK;
					break;
				case PositionFixMode.TERRASTAR :
					commandStack.Add("ppptimeout 300");
					commandStack.Add("assignlbandbeam auto");
					commandStack.Add(string.Format("interfacemode {0} none novatel off", dicoInputPort));
					FixMode = PositionFixMode.TERRASTAR;
					break;
			}
		}
		
		public override void EnableMessages()
		{
			// GGA and ZDA are queued at 0.1 and GSA and GSV at 5. Unlike the logs from
			// SetupNMEAoutput, these commands name no port.
			commandStack.Add("log gpggalong ontime 0.1");
			commandStack.Add("log gpzda ontime 0.1");
			commandStack.Add("log gpgsa ontime 5");
			commandStack.Add("log gpgsv ontime 5");
			commandStack.Add("nmeatalker auto");
		}
		
		public override void DisableMessages()
		{
			// This is the same "unlogall true" command that SetupAsRover queues first.
			commandStack.Add("unlogall true");
		}
		
		public int GGACount
		{
			// These counters are read straight from the base's nmea parser.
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
