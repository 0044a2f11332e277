/*
 * Simulated receiver that replays a route file instead of talking to a device. The file is split
 * into lines of ';'-separated rules: COORD sets the next goal, SPEED the travel speed, BASE the
 * base station; initSimulator loads it, places the position at the first COORD and heads for the
 * second. A private 100 ms timer then moves the main position toward the goal in equal steps and,
 * on arrival, reads rules up to the next COORD; at the end of the file the route reloads and
 * SimulatorReset is raised. Setup and command methods do nothing, and most properties return fixed
 * values.
 */
using System;
using System.Globalization;
using System.IO;
using Mivatix.Common;
using System.Timers;

namespace Mivatix.Gps
{
    public class GpsSim : GpsReceiver
    {
        private enum RuleType { COORD, SPEED, BASE, INVALID, EOF };
        /// <summary>
        /// R is in kilometres, so distance2D multiplies by 1000 to get metres; DEG2RAD converts the
        /// file's degrees to radians.
        /// </summary>
        private const double R = 6371d;
        private const double DEG2RAD = (Math.PI / 180d);

        /// <summary>
        /// Index of the next file line to read; readSimulatorRule advances it by one per call.
        /// </summary>
        private int simPtr;
        /// <summary>
        /// Number of 100 ms steps still needed to reach goalCoord; zero makes the next tick snap to
        /// the goal and load another.
        /// </summary>
        private int simIterations;
        /// <summary>
        /// dLat and dLon are the radian increments added to the position on each step.
        /// </summary>
        private float dLat;
        private float dLon;
        /// <summary>
        /// Travel speed in km/h, divided by 3.6 in updateSimulator; SPEED rules keep it between 1
        /// and 20.
        /// </summary>
        private float simSpeed;
        private PVT simMainPvt;
        private BaseInfo simBaseInfo;
        private positionLLA goalCoord;
        private System.Timers.Timer simTimer;

        private string[] fileContents;
        private readonly string simFile;

        public event System.EventHandler SimulatorReset;

        public GpsSim(string simulatorFile)
        {
            simFile = simulatorFile;
            initSimulator();
        }

        #region Simulator routines
        /// <summary>
        /// Also called again when the file runs out, so it reloads the file, resets the data and
        /// the position, and restarts the route. A missing file or one with fewer than two lines
        /// returns early and leaves the simulator idle.
        /// </summary>
        private void initSimulator()
        {
            int coordEntries = 0;

            if (!System.IO.File.Exists(simFile))
                return;

            TextReader tr = new StreamReader(simFile);

            string s = tr.ReadToEnd();
            // Both line feeds and '$' characters end a line, since both become the split
            // character.
            s = s.Replace("\n", "$");

            fileContents = s.Split('$');
            tr.Close();

            if (fileContents.Length < 2)
                return;

            simPtr = 0;

            // Speed used until a SPEED rule changes it.
            simSpeed = 3f;

            // Fixed starting data; TOW grows by 100 on every movement step, so Update in the base
            // class sees a new epoch each step while connected.
            simMainPvt = new PVT();
            simMainPvt.WNc = 1522;
            simMainPvt.TOW = 134240000;
            simMainPvt.pError = 0;
            simMainPvt.Mode = SolutionType.RTK_Fixed;
            simMainPvt.NrSV = 9;
            simMainPvt.MeanCorrAge = 0;
            simMainPvt.geoPos.lon = 0;
            simMainPvt.geoPos.lat = 0;
            simMainPvt.geoPos.alt = 0;

            simBaseInfo = new BaseInfo();
            simBaseInfo.WNc = 1522;
            simBaseInfo.TOW = 134240000;
            simBaseInfo.BaseID = 1;
            simBaseInfo.DiffCorrAge = 1;
            simBaseInfo.DiffCorrReceived = 978;
            simBaseInfo.DiffCorrAccepted = 956;
            simBaseInfo.DiffCorrType = DiffCorrType.RTCMv3;
            simBaseInfo.BaseLLA = new positionLLA();
            simBaseInfo.BaseLLA.lat = 0;
            simBaseInfo.BaseLLA.lon = 0;
            simBaseInfo.BaseLLA.alt = 0;

            RuleType r;

            // Loops until two COORD rules are read: the first is the start position and the second
            // is the first goal. A file with fewer than two COORD rules leaves the simulator idle.
            do
            {
                if (simPtr >= fileContents.Length)
                    return;

                r = readSimulatorRule();

                if (r == RuleType.COORD)
                {
                    // The first COORD only moves the position there; after the loop goalCoord
                    // holds the second one, the first goal.
                    if (coordEntries == 0)
                        simMainPvt.geoPos = goalCoord;

                    ++coordEntries;
                }
            }
            while (coordEntries != 2);

            updateSimulator();

            // The timer is created only on the first successful load; later reloads at the end of
            // the file keep the same running timer.
            if (simTimer == null)
            {
                simTimer = new System.Timers.Timer(100);
                simTimer.Elapsed += new ElapsedEventHandler(simTimer_Elapsed);
                simTimer.Start();
            }
        }

        /// <summary>
        /// Returns the type of the line it consumed; when no line is left it restarts the route
        /// through initSimulator and reports EOF instead.
        /// </summary>
        private RuleType readSimulatorRule()
        {
            if (simPtr >= fileContents.Length)
            {
                initSimulator();

                if (SimulatorReset != null)
                    SimulatorReset(this, null);

                return RuleType.EOF;
            }

            string[] lineComponents = fileContents[simPtr++].Split(';');

            // Fields are separated by ';' and numbers have a decimal point, whatever the computer's
            // culture. Longitude comes before latitude, and angles are in degrees converted to
            // radians. Any other line, including blank ones, is INVALID and skipped.
            switch (lineComponents[0].ToUpper())
            {
                case "BASE":
                    if (lineComponents.Length != 5)
                        throw (new Exception(string.Format("Invalid BASE rule on line {0}.", simPtr)));

                    simBaseInfo.BaseID = Int16.Parse(lineComponents[1]);
                    // Longitude comes before latitude in BASE and COORD rules, the reverse of the
                    // field order used elsewhere.
                    simBaseInfo.BaseLLA.lon = double.Parse(lineComponents[2], CultureInfo.InvariantCulture) * DEG2RAD;
                    simBaseInfo.BaseLLA.lat = double.Parse(lineComponents[3], CultureInfo.InvariantCulture) * DEG2RAD;
                    simBaseInfo.BaseLLA.alt = double.Parse(lineComponents[4], CultureInfo.InvariantCulture);
                    return RuleType.BASE;
                case "SPEED":
                    if (lineComponents.Length != 2)
                        throw (new Exception(string.Format("Invalid SPEED rule on line {0}.", simPtr)));

                    simSpeed = float.Parse(lineComponents[1], CultureInfo.InvariantCulture);
                    // Clamping example: SPEED;30 gives 20 and SPEED;0.5 gives 1.
                    simSpeed = Math.Max(simSpeed, 1f);
                    simSpeed = Math.Min(simSpeed, 20f);
                    return RuleType.SPEED;
                case "COORD":
                    if (lineComponents.Length != 4)
                        throw (new Exception(string.Format("Invalid COORD rule on line {0}.", simPtr)));

                    goalCoord.lon = double.Parse(lineComponents[1], CultureInfo.InvariantCulture) * DEG2RAD;
                    goalCoord.lat = double.Parse(lineComponents[2], CultureInfo.InvariantCulture) * DEG2RAD;
                    goalCoord.alt = double.Parse(lineComponents[3], CultureInfo.InvariantCulture);
                    return RuleType.COORD;
            }

            return RuleType.INVALID;
        }

        /// <summary>
        /// Splits the leg into 100 ms steps: 100 m at 3 km/h is 0.833 m/s, so 120 s or 1200 steps,
        /// each adding a twelve-hundredth of the latitude and longitude difference. A leg shorter
        /// than one step gives 0, so the next tick jumps straight to the goal.
        /// </summary>
        private void updateSimulator()
        {
            float meters = distance2D(simMainPvt.geoPos, goalCoord);
            float toTime = (float)(meters / (simSpeed / 3.6));

            simIterations = (int)(toTime * 10);

            dLat = (float)(goalCoord.lat - simMainPvt.geoPos.lat) / simIterations;
            dLon = (float)(goalCoord.lon - simMainPvt.geoPos.lon) / simIterations;
        }

        /// <summary>
        /// Same haversine formula as calcDistance, returned as float metres.
        /// </summary>
        private static float distance2D(positionLLA p1, positionLLA p2)
        {
            double dLat = p2.lat - p1.lat;
            double dLon = p2.lon - p1.lon;

            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                        Math.Cos(p1.lat) * Math.Cos(p2.lat) *
                        Math.Sin(dLon / 2) * Math.Sin(dLon / 2);

            double c = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));

            return (float)(R * c * 1000d);
        }

        /// <summary>
        /// Runs on a timer thread every 100 ms: while steps remain it moves the position and
        /// advances TOW; otherwise it snaps to the goal and reads rules, applying SPEED and BASE
        /// and skipping INVALID lines, until the next COORD.
        /// </summary>
        private void simTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (simIterations == 0)
            {
                simMainPvt.geoPos = goalCoord;

                RuleType r;
                while ((r = readSimulatorRule()) != RuleType.COORD)
                {
                    // End of file has already restarted the route and set the first goal.
                    if (r == RuleType.EOF)
                        return;
                }

                updateSimulator();
                return;
            }

            simIterations--;
            simMainPvt.TOW += 100;
            simMainPvt.geoPos.lat += dLat;
            simMainPvt.geoPos.lon += dLon;
        }
        #endregion

        #region GpsReceiver overrides
        /// <summary>
        /// This method and the other setup and command overrides below are empty, so calls are
        /// accepted and change nothing.
        /// </summary>
        public override void Reset(ResetType Type)
        {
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
        }

        public override void EnableMessages()
        {
        }

        public override void DisableMessages()
        {
        }

        public override void ResetMsgCounters()
        {
        }

        protected override void Parse()
        {
        }

        /// <summary>
        /// Replaces the simulated solution and base data with new default objects before the base
        /// class raises its event; the route pointer, remaining steps and timer are left as they
        /// are.
        /// </summary>
        protected override void Invalidate()
        {
            simMainPvt = new PVT();
            simBaseInfo = new BaseInfo();
            base.Invalidate();
        }
        #endregion

        #region Properties
        public override PVT Main
        {
            get { return simMainPvt; }
        }

        public override PVT Aux1
        {
            // Returns the main solution, so both antennas report the same position.
            get { return simMainPvt; }
        }

        public override BaseInfo Base
        {
            get
            {
                // The baseline is recomputed on every read as the distance in metres from the
                // current main position to the base position.
                simBaseInfo.BaseLine = (float)calcDistance(Main.geoPos, simBaseInfo.BaseLLA);
                return simBaseInfo;
            }
        }

        public override float[] DOP
        {
            get { return null; }
        }

        public override SatUsage Sats_Main
        {
            // A new object with the same fixed counts is built on each read.
            get { return new SatUsage() { gpsAvail = 10, gpsUsed = 9, gloAvail = 5, gloUsed = 3 }; }
        }

        public override SatUsage Sats_Aux
        {
            get { return new SatUsage() { gpsAvail = 8, gpsUsed = 6, gloAvail = 5, gloUsed = 4 }; }
        }

        public override byte CPULoad
        {
            get { return 10; }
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
            get { return 0; }
        }

        public override int Interval { get; set; }

        public override DateTime UTC
        {
            get { return DateTime.MinValue; }
        }

        public override int ElevationMask
        {
            set { }
        }

        public override float GeoidUndulation
        {
            get { return 44.6f; }
        }

        public override LBandInfo LBAS
        {
            get { return new LBandInfo(); }
        }

        public override float Speed
        {
            // The speed and both headings come from the filters in the base class, which its
            // Update feeds whenever Main's TOW changes.
            get { return SpeedAndHeading_Main.Speed; }
        }

        public override float Heading_Main
        {
            get { return SpeedAndHeading_Main.Heading; }
        }

        public override float Heading_Aux1
        {
            get { return SpeedAndHeading_Aux1.Heading; }
        }

        #endregion
    }
}
