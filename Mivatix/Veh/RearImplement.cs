/*
 * Tracks the position, attitude, heading and speed of an implement hitched behind a tractor, and
 * reads myTractor for yaw, speed, reverse state and offsets. Update(gps, ins) works from an
 * antenna sample. It takes roll, pitch and, where available, yaw from the inertial data, and
 * chooses a heading through GetHeading. It then chains offsets from the antenna point ARP to NRP,
 * DRP and CRP, and feeds NRP to the position-based speed estimator. The parameterless Update needs
 * no antenna sample and places DRP from the current CRP using yaw only. Yaw prefers inertial yaw
 * over the heading GetHeading stored.
 */
using System;
using Mivatix.Crs;

namespace Mivatix.Veh
{
    /// <summary>
    /// IDevice for a rear implement; myTractor is dereferenced by both Update overloads and by
    /// GetHeading, so it must be assigned before any of them runs.
    /// </summary>
    public class RearImplement : IDevice
    {
        /// <summary>
        /// Last inertial yaw; it keeps its value through samples without yaw, but Yaw ignores it
        /// then because hasInsHeading is false.
        /// </summary>
        float insHeading = 0;
        bool hasInsHeading = false;

        public RearImplement()
            : base()
        {
            Settings = new Common.DeviceSettings();
            gpsSpeed = new PositionBasedSpeed();
            this.GpsHeading = new GpsVehicleHeading();
            TrailedHeading = new TrailedImplementHeading();
        }

        float heading = 0.0f;
        float tractorSpeed = 0.0f;

        /// <summary>
        /// Set by the parameterless Update and cleared by no member here, so from then on Speed
        /// returns the tractor's speed instead of the position-based estimate.
        /// </summary>
        bool useTractorSpeed = false;

        readonly PositionBasedSpeed gpsSpeed;

        public Tractor myTractor;
        public GpsVehicleHeading GpsHeading;
        public TrailedImplementHeading TrailedHeading;

        public void Update()
        {
            Cartesian r = new Cartesian();            
            
            useTractorSpeed = true;
            tractorSpeed = myTractor.Speed;

            // For a pivot hitch GetHeading never copies the tractor's yaw, and DRP is built from
            // the hitch point in one leg, or two when a steered drawbar is present.
            if (Settings.ConnectionType == Common.ImplementType.PivotHitch)
            {
                // No antenna sample is at hand, so an empty position, zero TOW and no fix are
                // passed; the Trailed case does not use them.
                GetHeading(new Cartesian(), 0, false, 0);

                Cartesian euler_angle = new Cartesian(Math.Sin(Yaw), Math.Cos(Yaw), 0.0);

                // This overload does not compute CRP; it starts from whatever Update(gps, ins) or
                // an outside caller last stored there.
                Cartesian hitch_CRP = CRP; // at the hitch

                // With a steered drawbar, the hitch point is first moved DrawbarCRPy along the
                // drawbar's own heading rather than along the implement's yaw.
                if (TrailedHeading.SteeringType == Common.ImplementSteeringType.Implement)
                {

                    r.X = 0.0;
                    r.Y = TrailedHeading.DrawbarCRPy;
                    r.Z = 0.0;

                    Cartesian euler_vector = new Cartesian(Math.Sin(TrailedHeading.DrawbarHeading), Math.Cos(TrailedHeading.DrawbarHeading));

                    hitch_CRP = CrsDefs.VectorTransformY(CRP, r, euler_vector);

                }


                // to...
                r.X = 0.0;
                // The second leg runs ImplementCRPy back along the implement's own yaw from the
                // hitch point, which may have been shifted.
                r.Y = -TrailedHeading.ImplementCRPy;
                r.Z = 0.0;

                // DRP is at the ARP-ground contact point of the wheel, in the implement coordinate system
                DRP = CrsDefs.VectorTransformY(hitch_CRP, r, euler_angle);
            }
            else
            {

                // Here GetHeading returns the tractor's yaw whenever the tractor has a GPS
                // antenna.
                GetHeading(new Cartesian(), 0, false, 0);

                Cartesian euler_angle = new Cartesian(Math.Sin(Yaw), Math.Cos(Yaw), 0.0);

                //Fill in the relative spatial relationship           
                // from the hitch...
                r.X = Settings.Offsets.D;
                r.Y = -Settings.Offsets.Cf;
                r.Z = Settings.Offsets.B - myTractor.Settings.Offsets.B; // to the contact point! 

                // DRP is at the ARP-ground contact point of the wheel, in the implement coordinate system
                DRP = CrsDefs.VectorTransformY(CRP, r, euler_angle);
            }

        }
        
        /// <summary>
        /// Returns with nothing changed when there is no antenna or the sample is not new. When no
        /// inertial sensor is configured, Roll and Pitch keep their last values; when the sensor
        /// reports them unavailable, they become 0.
        /// </summary>
        public void Update(GpsAntennaData gps, InertialData ins)
        {
            // if no new GPS received then no updates available
            if (!HasGpsAntenna || !gps.Updated) return;

            TOW = gps.TOW;

            PositionFix = gps.PositionFix;


            if (HasInertialSensor)
            {
                HasRollAngle = ins.RollAvailable;
                HasPitchAngle = ins.PitchAvailable;

                Roll = HasRollAngle ? ins.Roll : 0.0f;
                Pitch = HasPitchAngle ? ins.Pitch : 0.0f;

                // When yaw is unavailable, insHeading is left as it was, and Yaw switches to the
                // heading computed by GetHeading.
                hasInsHeading = ins.YawAvailable;

                if (ins.YawAvailable)
                {
                    insHeading = ins.Yaw;
                }
            }

            //Formulate the angles into the rotation vectors
            Cartesian sin_x = new Cartesian(Math.Cos(Roll), 0.0, Math.Sin(Roll));
            Cartesian cos_y = new Cartesian(0.0, Math.Cos(Pitch), Math.Sin(Pitch));
            // Built from Yaw before GetHeading runs, so without inertial yaw it still holds the
            // previous sample's heading; it is rebuilt below once the new heading is known.
            Cartesian sin_z = new Cartesian(Math.Sin(Yaw), Math.Cos(Yaw), 0.0);

            //Update the ARP as the current BPP is in the main body coordinate system
            ARP = gps.cPos;

            Cartesian r = new Cartesian();

            // to the BPP (balance point!)
            r.X = 0.0;
            r.Y = 0.0;
            r.Z = - Settings.Offsets.A;

            // The GPS heading estimators are fed this point, A below the antenna, and not the
            // antenna position itself.
            Cartesian unionPoint = CrsDefs.VectorTransformRPY(ARP, r, sin_x, cos_y, sin_z);

            // Runs before gpsSpeed.Add, so the heading estimators receive the speed from the
            // previous sample.
            GetHeading(unionPoint, gps.TOW, gps.PositionFix, gps.PVTMode);

            if (myTractor.HasGpsAntenna)
            {
                // With a tractor antenna present, the implement's reverse flag is overwritten with
                // the tractor's on every sample.
                GpsHeading.Reverse = myTractor.Reverse;
            }

            // With inertial yaw, sin_z already matches because Yaw did not change during
            // GetHeading.
            if (!hasInsHeading)
            {
                sin_z = new Cartesian(Math.Sin(Yaw), Math.Cos(Yaw), 0.0);
            }

            // just a short offset
            var offset = IsOnlandPlough ? OnlandPloughOffset : Settings.Offsets.D;

            // An onland plough uses OnlandPloughOffset as its X shift instead of D; the Z shift is
            // the same A as the balance-point leg.
            r.X = -offset;
            r.Y = 0.0;
            r.Z = -Settings.Offsets.A;

            NRP = CrsDefs.VectorTransformRPY(ARP, r, sin_x, cos_y, sin_z);

            // Speed is estimated from NRP's movement, timed by TOW.
            gpsSpeed.Add(NRP, gps.TOW);
            
            r.X = 0.0;
            r.Y = -Settings.Offsets.E; // from the hitch...
            r.Z = Settings.Offsets.B; // to the contact point! 

            // DRP and CRP are chained from NRP with the same rotation vectors, applying the Z
            // offsets B and -B in turn.
            DRP = CrsDefs.VectorTransformRPY(NRP, r, sin_x, cos_y, sin_z);

            r.X = 0.0;
            r.Y = Settings.Offsets.Cf; // from the hitch...
            r.Z = -Settings.Offsets.B; // to the ARP-ground contact point! 

            CRP = CrsDefs.VectorTransformRPY(DRP, r, sin_x, cos_y, sin_z);

        }



        /// <summary>
        /// Uses the tractor's yaw when the tractor has an antenna and the hitch is not a pivot
        /// hitch. Otherwise, with its own antenna, the implement uses the GPS estimator with
        /// baseline E (pivot hitch) or 1.5 (other hitches). With no antenna, it uses the trailed
        /// model; position, tow, positionFix and pvtMode matter only to the GPS cases.
        /// </summary>
        void GetHeading(Cartesian position, int tow, bool positionFix, Common.SolutionType pvtMode)
        {
            bool tractorHasGPS = myTractor.HasGpsAntenna && Settings.ConnectionType != Common.ImplementType.PivotHitch;

            if (tractorHasGPS)
            {
                heading = myTractor.Yaw;
                return;
            }

            Common.HeadingType type;

            if (HasGpsAntenna)
            {
                type = Settings.ConnectionType == Common.ImplementType.PivotHitch ? Common.HeadingType.Conventional : Common.HeadingType.FrontToFront;
            }
            else
            {
                type = Common.HeadingType.Trailed;
            }

            switch ( type )
            {
                case Common.HeadingType.Conventional:
                    GpsHeading.L = Settings.Offsets.E;
                    GpsHeading.Add(position, tow, positionFix, pvtMode, hasInsHeading, insHeading, gpsSpeed.Value);
                    heading = GpsHeading.Value;
                    break;
                case Common.HeadingType.Trailed:
                    // The trailed model's lever arms are refreshed on every call: the tractor's
                    // Cr, negated, and the implement's Cf.
                    TrailedHeading.TractorCRPy = -myTractor.Settings.Offsets.Cr;
                    TrailedHeading.ImplementCRPy = Settings.Offsets.Cf;
                    // A tractor in reverse, or an invalid tractor GPS heading, makes the trailed
                    // model reinitialize to the tractor's yaw.
                    TrailedHeading.Update(myTractor.Yaw, myTractor.Speed, myTractor.TOW, myTractor.GpsHeading.Invalid, myTractor.GpsHeading.Reverse);                       
                    heading = TrailedHeading.Value;
                    break;
                case Common.HeadingType.FrontToFront:
                    GpsHeading.L = 1.5f;
                    GpsHeading.Add(position, tow, positionFix, pvtMode, hasInsHeading, insHeading, gpsSpeed.Value);
                    heading = GpsHeading.Value;
                    break;
                default:
                    heading = 0;
                    break;
            }
        }

        /// <summary>
        /// Times out the speed and GPS heading estimators only; the trailed model keeps its state.
        /// </summary>
        public void TimeOut()
        {
            gpsSpeed.TimeOut();
            GpsHeading.TimeOut();
        }

        public Common.DeviceSettings Settings 
        {
            get;
            set;
        }
        public int TOW 
        {
            get; 
            private set; 
        }

        public Cartesian ARP 
        {
            get; 
            set;
        }
        public Cartesian DRP
        {
            get;
            private set;
        }
        public Cartesian CRP
        {
            get; 
            set;
        }
        public Cartesian NRP
        {
            get;
            private set;
        }
        public float Roll
        {
            get;
            private set;
        }
        public float Pitch
        {
            get;
            private set;
        }
        public float Yaw
        {
            get
            {
                // Inertial yaw is used whenever the last sample reported it.
                return hasInsHeading ? insHeading : heading;
            }
        }
        public float Speed
        {
            get
            {
                return useTractorSpeed ? tractorSpeed : gpsSpeed.Value;
            }
        }

        /// <summary>
        /// Delegates to the GPS heading estimator; Update(gps, ins) overwrites it with the
        /// tractor's flag whenever the tractor has an antenna.
        /// </summary>
        public bool Reverse
        {
            get
            {
                return GpsHeading.Reverse;
            }
            set
            {
                GpsHeading.Reverse = value;
            }
        }

        public bool DetectingReverse
        {
            get
            {
                return GpsHeading.DetectingReverse;
            }
        }
        
        public bool PositionFix
        {
            get;
            private set;
        }
        public bool HeadingXTend
        {
            get;
            set;
        }
        public Common.AttitudeDeterminationType AttitudeDeterminationType
        {
            get;
            set;
        }
        public bool HasGpsAntenna
        {
            get;
            set;
        }

        public bool HasInertialSensor
        {
            get 
            {
                return AttitudeDeterminationType != Common.AttitudeDeterminationType.None;
            }
        }
        public bool HasRollAngle
        {
            get;
            private set;
        }
        public bool HasPitchAngle
        {
            get;
            private set;
        }

        public bool IsOnlandPlough { get; set; }
        public float OnlandPloughOffset { get; set; }

        /// <summary>
        /// The device has no auxiliary antenna points; reading them through IDevice throws
        /// NotSupportedException.
        /// </summary>
        Cartesian IDevice.ARPaux
        {
            get
            {
                throw new NotSupportedException();
            }
        }

        Cartesian IDevice.NRPaux
        {
            get
            {
                throw new NotSupportedException();
            }
        }
    }

    /// <summary>
    /// One antenna sample. Update(gps, ins) reads Updated, TOW, PositionFix, cPos and PVTMode,
    /// while Valid checks the geodetic position.
    /// </summary>
    public struct GpsAntennaData
    {
        public int TOW;
        public Cartesian cPos;
        public Geodetic gPos;
        public bool Updated;
        public bool PositionFix;
        public Common.SolutionType PVTMode;

        public bool Valid
        {
            get
            {
                return gPos.IsValid;
            }
        }
    }  
}
