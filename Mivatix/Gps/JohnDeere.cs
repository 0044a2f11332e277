/*
 * Adapts the generic NMEA receiver so that differential solutions are told apart by the
 * reference-station ID. The Main getter takes the solution the base class parsed, relabels DGPS
 * fixes by the last digits of Base.BaseID, and then sets PositionFix by a rule that depends on
 * FixMode. FixMode starts as Position and changes only through ChangeOperationMode, so calling
 * that method switches the rule on Main's next read. Message and CRC counts come straight from the
 * shared nmea parser.
 */
using System;
using Mivatix.Common;

namespace Mivatix.Gps
{
    public class JohnDeere : NmeaReceiver
    {
        public JohnDeere()
            : base()
        {
            FixMode = PositionFixMode.Position;

        }

        /// <summary>
        /// Only ResetType.Invalidate has an effect, clearing decoded state through Invalidate;
        /// every other reset type, including values not listed, returns without doing anything.
        /// </summary>
        public override void Reset(ResetType Type)
        {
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
                    Invalidate();
                    break;
                default:
                    break;
            }
        }


        public override void SetupAsRover(DiffCorrType DiCoType, ChannelConfiguration ChannelConfig, string DiCoPort, int MaxAge, bool HighFixReliability, bool SBAS, bool GLONASS, bool GALILEO, bool PPP, bool VRS)
        {
        }

        public override void SetupNtripConnection(string DiCoPort, DiffCorrType DiCoType, string GgaPort, int GgaInterval)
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

        public override void ChangeOperationMode(PositionFixMode Mode)
        {
            // Only stored; Main reads FixMode on each access to choose which solution types count
            // as a position fix.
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
                // Starts from the solution the base NMEA parser built, so every field except Mode
                // and PositionFix passes through unchanged.
                PVT _pvt = base.Main;

                if (_pvt.Mode == SolutionType.DGPS)
                {
                    // The base ID is matched by the end of its decimal text: 17 ends in "7" and
                    // takes the first replacement type, 208 takes the second, and 110 ends in "10"
                    // and takes the third, while 12 matches none and stays DGPS. No number ending
                    // in "10" also ends in 7 or 8, so the test order does not change the result.
                    BaseInfo _info = base.Base;
                    string _id = _info.BaseID.ToString();

                    if (_id.EndsWith("7"))
                        _pvt.Mode = SolutionType.StarFireSF1;
                    else if (_id.EndsWith("8"))
                        _pvt.Mode = SolutionType.StarFireSF2;
                    else if (_id.EndsWith("10"))
                        _pvt.Mode = SolutionType.StarFireRtk;
                    else
                        _pvt.Mode = SolutionType.DGPS;
              
                }

                // In Attitude mode only the two types chosen for IDs ending in 7 or 8 count as a
                // fix; in any other mode RTK_Fixed and all three base-ID types do, and plain DGPS,
                // RTK float and autonomous never set PositionFix.
                if (FixMode == PositionFixMode.Attitude)
                    _pvt.PositionFix = _pvt.Mode == SolutionType.StarFireSF1 || _pvt.Mode == SolutionType.StarFireSF2;
                else
                    _pvt.PositionFix = _pvt.Mode == SolutionType.RTK_Fixed
                                        || _pvt.Mode == SolutionType.StarFireRtk
                                        || _pvt.Mode == SolutionType.StarFireSF2
                                        || _pvt.Mode == SolutionType.StarFireSF1;

                return _pvt;
            }
        }

        public override PVT Aux1
        {
            get
            {
                return new PVT();
            }
        }

        public override SatUsage Sats_Aux
        {
            get
            {
                return new SatUsage();
            }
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

        public override int RxState
        {
            get
            {
                return 0;
            }
        }

        public override int RxError
        {
            get
            {
                return 0;
            }
        }

        public override int CrcErrors
        {
            get
            {
                // This count and the four sentence counts below are read from the shared nmea
                // parser on each access, not stored here.
                return nmea.cntCRCErrors;
            }
        }

        public override int Interval
        {
            get;
            set;
        }
        public int GGACount { get { return nmea.cntGPGGA; } }
        public int GSVCount { get { return nmea.cntGPGSV; } }
        public int VTGCount { get { return nmea.cntGPVTG; } }
        public int GSACount { get { return nmea.cntGPGSA; } }

        public override LBandInfo LBAS
        {
            get { return new LBandInfo(); }
        }
    }
}
