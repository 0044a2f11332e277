/*
 * Turns lateral errors into front and rear axle steering angles for the navigation controller's
 * steering unit mySTU, using two PID controllers. Update takes the front error from its argument
 * and the rear error from the unit's LateralError, and combines the PID outputs according to
 * WheelSteeringMode. It scales them to angles and writes them to mySTU; while disengaged it writes
 * zeros. Engage and Disengage switch that state and raise AutoSteerChanged. Most members check
 * Ready first, so they do nothing to mySTU while the controller is missing, offline or its unit is
 * not ready.
 */
using System;
using Mivatix.Ibs;
using Mivatix.Eldavo;
using Mivatix.Common;
using Mivatix.Crs;
using static Mivatix.Eldavo.SteeringController;

namespace Mivatix.Nav
{
	public class DualAxleSteering : ISteering
	{
		/// <summary>
		/// Full-scale angle for the rear axle, and for the front when the range limiter is off; a
		/// PID output of 10 maps to -100.
		/// </summary>
		private const int STEER_RANGE = 100;

		public PidController frontAxlePid = null;
		public PidController rearAxlePid = null;
		public VehicleNavigationController myTNC;
		public DualAxleSettings.SteerRangeLimiter frontRangeLimiter;
		public float FrontSteerRange;
		
		public event AutoSteerChangedEventHandler AutoSteerChanged;
		


		private bool initialized = false;
		private bool flgManualCenter = false;
		private bool useDefaultOutput = false;
		private float desiredSteerValueFront = 0f;
		private float desiredSteerValueRear = 0f;
		
		public DualAxleSteering (VehicleNavigationController navigationController, ControllerSettings frontSettings, ControllerSettings rearSettings)
		{
			this.myTNC = navigationController;
			this.frontAxlePid = new PidController(frontSettings);
			this.rearAxlePid = new PidController(rearSettings);
			this.WheelSteeringMode = SteeringStatus.FrontAndRear;
		}
		
		public void Update(float InputError, float Speed, bool Reverse)
		{
			if (!Ready) return;
			
			if (!initialized)
			{
				initialized = true;
			}
			
			// für den Start;
			FrontAxleError = InputError;
			// The rear axle follows the value stored through LateralError, not InputError.
			RearAxleError = LateralError;

			frontAxlePid.UseReverseGain = Reverse;
			rearAxlePid.UseReverseGain = Reverse;
			
			float frontUi;
			float rearUi;
			// Crab steering copies the front output to the rear, four-wheel mirrors it,
			// FrontAndRear runs the rear PID on its own error, and any other mode leaves the rear
			// at 0.
			switch (WheelSteeringMode)
			{
				case SteeringStatus.Crabsteering:	// Alle Räder lenken gleich und parallel

					frontUi = frontAxlePid.Update(FrontAxleError, Speed);
					rearUi = frontUi;
					break;
				case SteeringStatus.FourWheelSteering:	// Alle Räder lenken invers und parallel
					frontUi = frontAxlePid.Update(FrontAxleError, Speed);
					rearUi = -frontUi;
					break;
				case SteeringStatus.FrontAndRear:	// Typisch: Lenken von Vorder- und Hinterachse individuell
					frontUi = frontAxlePid.Update(FrontAxleError, Speed);
					rearUi = rearAxlePid.Update(RearAxleError, Speed);
					break;
				default:
					frontUi = frontAxlePid.Update(FrontAxleError, Speed);
					rearUi = 0f;
					break;
			}
			
			// Reversing flips the rear command only; the front relies on the PID's reverse gain.
			if (Reverse) {
				rearUi *= -1f;
			}

			//range limiting
			if (frontRangeLimiter.Active)
			{
				// The front range grows linearly from Min at zero error to Max at InputLimit and
				// is capped at Max. Example: Min 20, Max 100, InputLimit 0.5 and InputError 0.25
				// give m 160 and a range of 0.25*160+20 = 60.
				float b = frontRangeLimiter.Min;
				float m = (frontRangeLimiter.Max - frontRangeLimiter.Min) / frontRangeLimiter.InputLimit;
				
				FrontSteerRange = Math.Abs(m*InputError) + b;
				FrontSteerRange = Math.Min(FrontSteerRange, (float)frontRangeLimiter.Max);
			}
			else
			{
				FrontSteerRange = STEER_RANGE;
			}
			
			// An output of 10 maps to minus the range: with range 60, a front output of 5 becomes
			// -30.
			frontUi = frontUi / 10f * -FrontSteerRange;
			rearUi = rearUi / 10f * -STEER_RANGE;
			
			if (Engaged) {
				// Losing the unit's readiness disengages and returns before any angles are written
				// this cycle.
				if (!myTNC.mySTU.ReadyToSteer) {
					Disengage();
					return;
				}
				// Controller aktiviert
				this.myTNC.mySTU.CommandStatus = CurvatureCommandStatus.IntendedToSteer;
				this.myTNC.mySTU.CommandStatusRear = (WheelSteeringMode == SteeringStatus.Normal) ? 
					CurvatureCommandStatus.NotIntendedToSteer : CurvatureCommandStatus.IntendedToSteer;
				
				// Wenn Geschwindigkeit > 0 vorhanden ist
				if (Speed > 0) {
					// Safe mode or a manual center request holds both axles at 0 while staying
					// engaged.
					bool zeroOutput = useDefaultOutput || flgManualCenter;
					desiredSteerValueFront = (zeroOutput) ? 0f : frontUi;
					desiredSteerValueRear = (zeroOutput) ? 0f : rearUi;
				} 
			} else {
				this.myTNC.mySTU.CommandStatus = CurvatureCommandStatus.NotIntendedToSteer;
				this.myTNC.mySTU.CommandStatusRear = CurvatureCommandStatus.NotIntendedToSteer;
				
				desiredSteerValueFront = 0f;
				desiredSteerValueRear = 0f;
			}
			
			this.myTNC.mySTU.FrontAxleSteeringAngle = desiredSteerValueFront;
			this.myTNC.mySTU.RearAxleSteeringAngle = desiredSteerValueRear;
		}

		public bool Engaged { get; private set; }
		
		public Mivatix.Common.OkayStatus TrackingErrorStatus {
			get { return (Ready) ? (Mivatix.Common.OkayStatus)myTNC.mySTU.TrackingErrorStatus : Mivatix.Common.OkayStatus.Error; }
			set {
				if (Ready) {
					myTNC.mySTU.TrackingErrorStatus = value;
				}
			}
		}

		public float LateralError
		{
			get { return (Ready) ? myTNC.mySTU.LateralError : 0.0f; }
			set { if (Ready) { myTNC.mySTU.LateralError = value; } }
		}

		public float HeadingError
		{
			get { return (Ready) ? myTNC.mySTU.HeadingError : 0.0f; }
			set { if (Ready) { myTNC.mySTU.HeadingError = value; } }
		}

		public bool AtoB
		{
			set { if (Ready) { myTNC.mySTU.AtoB = value; } }
		}
		public bool SafeMode 
		{ 
			set
			{
				// Leaving safe mode resets both PIDs before output resumes.
				if ( useDefaultOutput && !value)
				{
					frontAxlePid.Reset();
					rearAxlePid.Reset();
				}
				useDefaultOutput = value;
			}
		}
		
		public float FrontAxleError { 
			get { return (Ready) ? myTNC.mySTU.LateralErrorFront : 0.0f; }
			set { if (Ready) { myTNC.mySTU.LateralErrorFront = value; } }
		}

		public float RearAxleError { 
			get { return (Ready) ? myTNC.mySTU.LateralErrorRear : 0.0f; }
			set { if (Ready) { myTNC.mySTU.LateralErrorRear = value; } }
		}

		public float EstimatedSteeringValueFront {
			// Reverses the Update scaling with the fixed STEER_RANGE: an angle of -30 reads as -3.
			get { return (Ready) ? (myTNC.mySTU.FrontAxleSteeringAngle * 10f)/STEER_RANGE : 0; }
		}

		public float DesiredSteeringValueFront {
			get { return (Ready) ? ((desiredSteerValueFront * 10f)/STEER_RANGE) : 0; }
		}

		public float EstimatedSteeringValueRear {
			get { return (Ready) ? (myTNC.mySTU.RearAxleSteeringAngle * 10f)/STEER_RANGE : 0; }
		}

		public float DesiredSteeringValueRear {
			get { return (Ready) ? ((desiredSteerValueRear * 10f)/STEER_RANGE) : 0; }
		}

		public SteeringStatus WheelSteeringMode { get; set; }
		
		public void Engage()
        {
        	// Engaging needs both PIDs valid, Ready and a ready unit; any failed check returns
        	// with no event. The PIDs are reset so each engagement starts anew.
        	if (!frontAxlePid.Valid) return;
        	if (!rearAxlePid.Valid) return;
            if (!Ready) return;
            if (!myTNC.mySTU.ReadyToSteer) return;

            frontAxlePid.Reset();
            rearAxlePid.Reset();
            Engaged = true;
            
            if(AutoSteerChanged != null) AutoSteerChanged.Invoke(this, true);
        }

        public void Disengage()
        {
            if (!Ready) return;
            // Clearing the flag here ends a manual center request.
            flgManualCenter = false;
            
            Engaged = false;
            
            if(AutoSteerChanged != null) AutoSteerChanged.Invoke(this, false);
        }
		
		public void ManualOverride(bool left)
		{
		}
		
		public void ManualRelease()
		{
		}
		
		public void ManualCenter()
		{	
			// If Engage refuses, the flag stays set and zeroes output once an engagement succeeds.
			flgManualCenter = true;
			if (!Engaged) Engage();
		}
		
		public bool Ready
		{
			// A null controller yields false before the cast to IbsDevice reads its status.
			get { return ((this.myTNC != null) 
			              && (((IbsDevice)myTNC).Status == IbsDeviceStatus.Online 
			              	  && myTNC.IsStuReady)); }
		}
	}
}
