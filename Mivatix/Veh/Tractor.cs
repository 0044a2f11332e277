using System;
using Mivatix.Crs;
using Mivatix.Common;
using Mivatix.Mathematics;

namespace Mivatix.Veh
{
    /// <summary>
    /// Represents a tractor. In charge of some of the kinematic computation aspects as such.
    /// </summary>
    public class Tractor : IDevice
    {
        /// <summary>
        /// The rear implement attached to this tractor.
        /// </summary>
        public RearImplement myRearImplement;

        /// <summary>
        /// Statistics of the heading STDEV.
        /// </summary>
        public Statistics HeadingStats;

        /// <summary>
        /// The object managing measurements of the vehicle heading and storing the heading estimates.
        /// </summary>
        public GpsVehicleHeading GpsHeading;

        /// <summary>
        /// The heading in radians delivered by the INS.
        /// </summary>
        private float insHeading;

        /// <summary>
        /// Whether the INS delivers a heading.
        /// </summary>
        private bool hasInsHeading;

        /// <summary>
        /// The heading in radians delivered by the rear implement.
        /// </summary>
        private float implementHeading;

        /// <summary>
        /// Whether the heading by an additional device like the rear implement should be used.
        /// </summary>
        private bool useImplementHeading;

        /// <summary>
        /// The speed delivered by the rear implement.
        /// </summary>
        private float implementSpeed;

        /// <summary>
        /// Whether the speed by an additional device like the rear implement should be used.
        /// </summary>
        private bool useImplementSpeed;

        /// <summary>
        /// The object which measures the vehicle speed and records the speed estimates.
        /// </summary>
        private readonly PositionBasedSpeed gpsSpeed;

        /// <summary>
        /// The offsets and other installation parameters of this tractor.
        /// </summary>
        private DeviceSettings settings;

        /// <summary>
        /// The GPS time of week in milliseconds of the current GPS data. Unit: ms.
        /// </summary>
        private int gpsTOW;

        /// <summary>
        /// The position of the GPS antenna in the local coordinate system. Unit: meters.
        /// </summary>
        private Cartesian gpsARP;

        /// <summary>
        /// The position of the auxiliary GPS antenna in the local coordinate system. Unit: meters.
        /// </summary>
        private Cartesian gpsARPaux;

        /// <summary>
        /// The position of the device reference point that is used to guide the tractor. Unit: meters.
        /// </summary>
        private Cartesian gpsDRP;

        /// <summary>
        /// The position at the projection of the rear axle center onto the perpendicular to the axle that crosses the antenna. The closest point for the rear implement. Unit: meters.
        /// </summary>
        private Cartesian gpsCRP;

        /// <summary>
        /// The position of the point for nav output. Unit: meters.
        /// </summary>
        private Cartesian gpsNRP;

        /// <summary>
        /// The position of the point for nav output derived from the auxiliary GPS antenna. Unit: meters.
        /// </summary>
        private Cartesian gpsNRPaux;

        /// <summary>
        /// The position at the projection of the front axle center onto the perpendicular to the rear axle that crosses the DRP. The closest point for the rear implement. Unit: meters.
        /// </summary>
        private Cartesian gpsFrontCRP;

        /// <summary>
        /// The position at the projection of the front axle center onto the straight line formed by the geographical coordinates of the DRP and the trajectory heading. Unit: meters.
        /// </summary>
        private Cartesian gpsFrontDRP;

        /// <summary>
        /// The roll angle of the tractor. Unit: radians.
        /// </summary>
        private float roll;

        /// <summary>
        /// The pitch angle of the tractor. Unit: radians.
        /// </summary>
        private float pitch;

        /// <summary>
        /// Whether a valid position fix is available.
        /// </summary>
        private bool positionFix;

        /// <summary>
        /// Whether the reliability of heading measurements based on the distance traveled should be extended.
        /// </summary>
        private bool headingXTend;

        /// <summary>
        /// How the attitude of the tractor is determined.
        /// </summary>
        private AttitudeDeterminationType attitudeDeterminationType;

        /// <summary>
        /// Whether this tractor has a GPS antenna.
        /// </summary>
        private bool hasGpsAntenna;

        /// <summary>
        /// Whether the INS provides roll
        /// </summary>
        private bool hasRollAngle;

        /// <summary>
        /// Whether the INS provides pitch
        /// </summary>
        private bool hasPitchAngle;

        /// <summary>
        /// Whether the tractor is operating in normal or dog-walk mode.
        /// </summary>
        private SteeringStatus steeringType;

        /// <summary>
        /// The front axle steering angle. Unit: radians.
        /// </summary>
        private float frontAxleSteeringAngle;

        /// <summary>
        /// The rear axle steering angle. Unit: radians.
        /// </summary>
        private float rearAxleSteeringAngle;
        
        /// <summary>
        /// The side to which the tractor is offset in dog-walk mode
        /// </summary>
        private int dogWalkPosition;

        /// <summary>
        /// The lateral deviation resulting from the dog-walk mode. Unit: meters.
        /// </summary>
        private float dogWalkOffset;

        /// <summary>
        /// The angle resulting from the dog-walk mode.
        /// </summary>
        private float dogWalkAngle;

        /// <summary>
        /// An additional height added to the antenna height above the ground. Unit: meters.
        /// </summary>
        private float variableHeightOffset;

        /// <summary>
        /// An additional lateral offset added to the antenna's lateral offset. Unit: meters.
        /// </summary>
        private float driftOffset;

        /// <summary>
        /// Creates the settings, the speed and heading estimators and the heading statistics, so no
        /// member used by the update methods starts out null. The rear implement is not created
        /// here and has to be assigned before the parameterless Update is called.
        /// </summary>
        public Tractor()
        {
            Settings = new DeviceSettings();
            gpsSpeed = new PositionBasedSpeed();
            GpsHeading = new GpsVehicleHeading();
            HeadingStats = new Statistics(40);
        }

        /// <summary>
        /// Updates the positions derived from the CRP using the heading and speed delivered by the rear implement.
        /// </summary>
        public void Update()
        {
            // Both flags are set to true here and nothing in this class clears them. After the
            // first call, Yaw prefers the implement heading over the GPS heading, though the INS
            // heading still comes first. Speed then always returns the implement speed.
            Cartesian displace = new Cartesian();
            useImplementHeading = true;
            // myRearImplement is used without a null check. Calling this before an implement is
            // attached throws.
            implementHeading = myRearImplement.Yaw;
            useImplementSpeed = true;
            implementSpeed = myRearImplement.Speed;
            // Yaw is read after the implement heading was stored, so the orientation already
            // follows the implement unless the INS delivers a heading.
            Cartesian auxOrientation = new Cartesian(Math.Sin(Yaw), Math.Cos(Yaw), 0);
            displace.X = 0;
            // This goes the opposite way from the GPS update, which derives CRP as DRP shifted by
            // -Cr. Here DRP is rebuilt from an externally set CRP by shifting it +Cr along the
            // heading.
            displace.Y = Settings.Offsets.Cr;
            displace.Z = 0;
            DRP = CrsDefs.VectorTransformY(CRP, displace, auxOrientation);
            displace.X = 0;
            displace.Y = Settings.Offsets.Cf;
            displace.Z = 0;
            // FrontCRP and FrontDRP are measured from DRP, not from CRP, so DRP must be computed
            // first.
            FrontCRP = CrsDefs.VectorTransformY(DRP, displace, auxOrientation);
            displace.X = 0;
            displace.Y = Settings.Offsets.L;
            displace.Z = 0;
            FrontDRP = CrsDefs.VectorTransformY(DRP, displace, auxOrientation);
            UpdateHeadingStats();
        }

        /// <summary>
        /// Updates the local coordinate system-based positions using calibrated INS values to correct the position displacement by attitude, and
        /// also updates the measurements of the vehicle heading based on calibrated INS in addition.
        /// </summary>
        /// <param name="gps">The collection of parameters reported by a GPS antenna or receiver.</param>
        /// <param name="ins">The collection of parameters reported by an inertial measurement unit.</param>
        public void Update(GpsAntennaData gps, InertialData ins)
        {
            Cartesian displace = new Cartesian();
            // Nothing is updated unless an antenna is configured and the report is new. Stale or
            // absent reports leave every position, TOW and the fix flag unchanged.
            if (HasGpsAntenna && gps.Updated)
            {
                TOW = gps.TOW;
                PositionFix = gps.PositionFix;
                // Without an inertial sensor, Roll, Pitch and the INS heading flag keep whatever
                // values they last had; they are not reset to zero here.
                if (HasInertialSensor)
                {
                    HasRollAngle = ins.RollAvailable;
                    HasPitchAngle = ins.PitchAvailable;
                    // Unavailable angles are forced to zero so the tilt correction below leaves
                    // that axis untouched.
                    Roll = HasRollAngle ? ins.Roll : 0;
                    Pitch = HasPitchAngle ? ins.Pitch : 0;
                    hasInsHeading = ins.YawAvailable;
                    // The previous insHeading is kept when yaw is unavailable, but Yaw ignores it
                    // because hasInsHeading is false.
                    if (hasInsHeading)
                    {
                        insHeading = ins.Yaw;
                    }
                }
                Cartesian orientation = new Cartesian(Math.Cos(Roll), 0, Math.Sin(Roll));                 //Orientation = row vector
                Cartesian pitchOrientation = new Cartesian(0, Math.Cos(Pitch), Math.Sin(Pitch));          //Orientation = row vector
                // This orientation uses the heading from before this report. For GPS-derived
                // heading it is rebuilt after GpsHeading.Add.
                Cartesian auxOrientation = new Cartesian(Math.Sin(Yaw), Math.Cos(Yaw), 0);                //Orientation = row vector
                ARP = gps.cPos;

                //Note: The angle compensation causes the "gps" position to change
                float fromAntennaToGroundHeight = variableHeightOffset + settings.Offsets.A;
                float lateral = settings.Offsets.D;
                // The dog-walk offset is added in every non-normal steering mode, not only
                // DogWalk. The drift offset is always added.
                if (steeringType != SteeringStatus.Normal)
                {
                    lateral += dogWalkOffset;
                }
                lateral += driftOffset;
                displace.X = 0;
                displace.Y = 0;
                displace.Z = -fromAntennaToGroundHeight;
                // Only the height is removed here, with no lateral or longitudinal shift. The
                // heading estimator therefore tracks the ground point under the antenna.
                Cartesian gpsPosOverGround = CrsDefs.VectorTransformRPY(ARP, displace, orientation, pitchOrientation, auxOrientation);       //Position of the antenna without attitude errors.

                // With accelerated attitude determination the GPS heading estimator is neither fed
                // nor relengthened, and auxOrientation keeps the pre-update heading.
                if (AttitudeDeterminationType != AttitudeDeterminationType.Accelerated)
                {
                    //Vehicle heading calculation
                    switch (steeringType)
                    {
                        case SteeringStatus.Normal:
                            GpsHeading.L = settings.Offsets.E;
                            break;
                        case SteeringStatus.DogWalk:
                            // Half the wheelbase is taken from the lever, with a floor of 0.2 m.
                            // Example: E = 2, L = 3 gives max(0.2, 0.5) = 0.5.
                            GpsHeading.L = Math.Max(0.2f, settings.Offsets.E - settings.Offsets.L / 2);
                            break;
                        case SteeringStatus.FourWheelSteering:
                            float leverRP = settings.Offsets.E;
                            // The correction only applies when the rear angle exceeds 0.01 rad and
                            // the two axles steer in opposite directions. Otherwise the plain
                            // lever E is used.
                            if (Math.Abs(rearAxleSteeringAngle) > 0.01f && Math.Sign(frontAxleSteeringAngle) != Math.Sign(rearAxleSteeringAngle))
                            {
                                float tanf = (float)Math.Tan(frontAxleSteeringAngle);
                                float tanr = (float)Math.Tan(rearAxleSteeringAngle);
                                // This is the turn radius for a wheelbase L with both axles
                                // steered. Example: L = 3 and angles of ±0.2 rad give tan about
                                // ±0.2027, so the radius is 3 / 0.4054, about 7.40 m. radius *
                                // tanr is then about -1.5, which shortens the lever by 1.5 m.
                                float radius = settings.Offsets.L / (tanf - tanr);
                                leverRP += radius * tanr;
                            }
                            // The lever is never allowed below 0.5 m, even when the correction
                            // would make it zero or negative.
                            GpsHeading.L = Math.Max(0.5f, leverRP);
                            break;
                        case SteeringStatus.Crabsteering:
                            GpsHeading.L = settings.Offsets.E;
                            break;
                        default:
                            GpsHeading.L = settings.Offsets.E;
                            break;
                    }

                    // Extended heading reliability only counts with an RTK or differential
                    // solution.
                    bool hxt = headingXTend && (gps.PVTMode == SolutionType.Rtk ||
                                                gps.PVTMode == SolutionType.DGPS ||
                                                gps.PVTMode == SolutionType.RTK_Fixed ||
                                                gps.PVTMode == SolutionType.RTK_Float);
                    // A valid position fix on its own turns the extension on, whether or not
                    // HeadingXTend is set.
                    hxt = gps.PositionFix || hxt;

                    // gpsSpeed.Value still holds the speed from the previous report, because this
                    // report's DRP is only added to the speed estimator further down.
                    GpsHeading.Add(gpsPosOverGround, gps.TOW, hxt, gps.PVTMode, hasInsHeading, insHeading, gpsSpeed.Value);
                    // GpsHeading.Add may have changed Yaw, so the orientation is rebuilt before
                    // the reference points are placed.
                    auxOrientation = new Cartesian(Math.Sin(Yaw), Math.Cos(Yaw), 0);
                }

                //Displacement and attitude error corrections
                displace.X = -lateral;
                displace.Y = 0;
                displace.Z = -fromAntennaToGroundHeight;
                // NRP is the ground point below the antenna, shifted sideways by the total lateral
                // offset, with no fore/aft shift.
                NRP = CrsDefs.VectorTransformRPY(ARP, displace, orientation, pitchOrientation, auxOrientation);

                displace.X = -lateral;
                displace.Y = -settings.Offsets.E;
                // DRP sits E behind the antenna, offset sideways by the same lateral amount, and
                // raised by B above the ground point.
                displace.Z = -fromAntennaToGroundHeight + settings.Offsets.B;
                DRP = CrsDefs.VectorTransformRPY(ARP, displace, orientation, pitchOrientation, auxOrientation);
                displace.X = 0;
                displace.Y = -settings.Offsets.Cr;
                displace.Z = 0;
                // CRP has to be computed from the current DRP before DRP is handed to the speed
                // estimator and used for the front points.
                CRP = CrsDefs.VectorTransformY(DRP, displace, auxOrientation);

                // Speed is therefore measured at the DRP, after tilt correction.
                gpsSpeed.Add(DRP, gps.TOW);             //Position of the DRP with attitude error correction applied
                displace.X = 0;
                displace.Y = settings.Offsets.Cf;
                displace.Z = 0;
                FrontCRP = CrsDefs.VectorTransformY(DRP, displace, auxOrientation);
                displace.X = 0;
                displace.Y = settings.Offsets.L;
                displace.Z = 0;
                FrontDRP = CrsDefs.VectorTransformY(DRP, displace, auxOrientation);
                UpdateHeadingStats();
            }
        }

        /// <summary>
        /// Updates the local coordinate system-based positions using calibrated INS values to correct the position displacement by attitude.
        /// </summary>
        /// <param name="gps">The collection of parameters reported by a GPS antenna or receiver.</param>
        /// <param name="ins">The collection of parameters reported by an inertial measurement unit.</param>
        /// <param name="offsets">The calibrated offset distance of the machine.</param>
        public void UpdateAux(GpsAntennaData gps, InertialData ins, OffsetSettings offsets)
        {
            ARPaux = gps.cPos;
            // The auxiliary antenna uses only its own A and D offsets. The variable height, drift
            // and dog-walk offsets are not applied.
            float fromAntennaToGroundHeight = offsets.A;
            float lateral = offsets.D;
            // Roll, Pitch and Yaw come from the last main update, so this should run after
            // Update(gps, ins) for the same epoch.
            Cartesian orientation = new Cartesian(Math.Cos(Roll), 0, Math.Sin(Roll));                 //Orientation = row vector
            Cartesian pitchOrientation = new Cartesian(0, Math.Cos(Pitch), Math.Sin(Pitch));          //Orientation = row vector
            Cartesian auxOrientation = new Cartesian(Math.Sin(Yaw), Math.Cos(Yaw), 0);                //Orientation = row vector
            Cartesian displace = new Cartesian();
            displace.X = -lateral;
            displace.Y = 0;
            displace.Z = -fromAntennaToGroundHeight;
            NRPaux = CrsDefs.VectorTransformRPY(ARPaux, displace, orientation, pitchOrientation, auxOrientation);
        }

        /// <summary>
        /// Informs the object that no GPS antenna report has been received until expiration of the allotted time period.
        /// </summary>
        public void TimeOut()
        {
            gpsSpeed.TimeOut();
            GpsHeading.TimeOut();
        }

        /// <summary>
        /// Updates the heading statistics.
        /// </summary>
        private void UpdateHeadingStats()
        {
            float heading = Yaw;
            // This unwraps the heading across the 0/2π boundary so the statistics don't see a jump
            // of nearly a full turn. Example: mean 6.2 and heading 0.1 differ by 6.1 > 4.71, so
            // 0.1 is recorded as about 6.38.
            if (Math.Abs(heading - HeadingStats.Mean) > (float)Math.PI * 1.5f)
            {
                // A heading far below the mean is wrapped upward, one far above it is wrapped
                // downward.
                if (heading < HeadingStats.Mean)
                {
                    heading += (float)Math.PI * 2;
                }
                else
                {
                    heading -= (float)Math.PI * 2;
                }
            }
            HeadingStats.Add(heading);
        }

        public DeviceSettings Settings
        {
            get
            {
                return settings;
            }
            set
            {
                settings = value;
            }
        }

        public int TOW
        {
            get
            {
                return gpsTOW;
            }
            private set
            {
                gpsTOW = value;
            }
        }

        public Cartesian ARP
        {
            get
            {
                return gpsARP;
            }
            private set
            {
                gpsARP = value;
            }
        }

        public Cartesian ARPaux
        {
            get
            {
                return gpsARPaux;
            }
            private set
            {
                gpsARPaux = value;
            }
        }

        public Cartesian DRP
        {
            get
            {
                return gpsDRP;
            }
            private set
            {
                gpsDRP = value;
            }
        }

        public Cartesian CRP
        {
            get
            {
                return gpsCRP;
            }
            set
            {
                gpsCRP = value;
            }
        }

        public Cartesian NRP
        {
            get
            {
                return gpsNRP;
            }
            private set
            {
                gpsNRP = value;
            }
        }

        public Cartesian NRPaux
        {
            get
            {
                return gpsNRPaux;
            }
            private set
            {
                gpsNRPaux = value;
            }
        }

        public Cartesian FrontCRP
        {
            get
            {
                return gpsFrontCRP;
            }
            private set
            {
                gpsFrontCRP = value;
            }
        }

        public Cartesian FrontDRP
        {
            get
            {
                return gpsFrontDRP;
            }
            private set
            {
                gpsFrontDRP = value;
            }
        }

        public float Roll
        {
            get
            {
                return roll;
            }
            private set
            {
                roll = value;
            }
        }

        public float Pitch
        {
            get
            {
                return pitch;
            }
            private set
            {
                pitch = value;
            }
        }

        public float Yaw
        {
            get
            {
                // Priority is the INS heading, then the implement heading, then the GPS estimate.
                if (hasInsHeading)
                {
                    return insHeading;
                }
                else if (useImplementHeading)
                {
                    return implementHeading;
                }
                return GpsHeading.Value;
            }
        }

        public float Speed
        {
            get
            {
                // Once the parameterless Update has run, this always returns the implement speed.
                return useImplementSpeed ? implementSpeed : gpsSpeed.Value;
            }
        }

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
            get
            {
                return positionFix;
            }
            private set
            {
                positionFix = value;
            }
        }

        public bool HeadingXTend
        {
            get
            {
                return headingXTend;
            }
            set
            {
                headingXTend = value;
            }
        }

        public AttitudeDeterminationType AttitudeDeterminationType
        {
            get
            {
                return attitudeDeterminationType;
            }
            set
            {
                attitudeDeterminationType = value;
            }
        }

        public bool HasGpsAntenna
        {
            get
            {
                return hasGpsAntenna;
            }
            set
            {
                hasGpsAntenna = value;
            }
        }

        public bool HasInertialSensor
        {
            get
            {
                // Any attitude type other than None counts as having an inertial sensor,
                // including Accelerated.
                return AttitudeDeterminationType != AttitudeDeterminationType.None;
            }
        }

        public bool HasRollAngle
        {
            get
            {
                return hasRollAngle;
            }
            private set
            {
                hasRollAngle = value;
            }
        }

        public bool HasPitchAngle
        {
            get
            {
                return hasPitchAngle;
            }
            private set
            {
                hasPitchAngle = value;
            }
        }

        public SteeringStatus SteeringType
        {
            get
            {
                return steeringType;
            }
            set
            {
                steeringType = value;
            }
        }

        public float FrontAxleSteeringAngle
        {
            get
            {
                return frontAxleSteeringAngle;
            }
            set
            {
                frontAxleSteeringAngle = value;
            }
        }

        public float RearAxleSteeringAngle
        {
            get
            {
                return rearAxleSteeringAngle;
            }
            set
            {
                rearAxleSteeringAngle = value;
            }
        }

        public int DogWalkPosition
        {
            get
            {
                return dogWalkPosition;
            }
            set
            {
                dogWalkPosition = value;
            }
        }

        public float DogWalkOffset
        {
            get
            {
                return dogWalkOffset;
            }
            set
            {
                dogWalkOffset = value;
            }
        }

        public float DogWalkAngle
        {
            get
            {
                return dogWalkAngle;
            }
            set
            {
                dogWalkAngle = value;
            }
        }

        public float VariableHeightOffset
        {
            get
            {
                return variableHeightOffset;
            }
            set
            {
                variableHeightOffset = value;
            }
        }

        public float DriftOffset
        {
            get
            {
                return driftOffset;
            }
            set
            {
                driftOffset = value;
            }
        }
    }
}
