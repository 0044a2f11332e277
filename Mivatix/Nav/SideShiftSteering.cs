/*
 * Drives a side-shift implement's steering from a fractional error, either through a CAN steering
 * unit (myINC.mySTU) or through local DAS digital and analog outputs. The CAN path is used only
 * while Settings.UseCanModule is set and Ready is true; otherwise every property and output falls
 * back to Settings and dasController. Update checks speed, error range and a hysteresis state,
 * then hands off to pulse or proportional steering, and both of these end in steer or
 * stopSteering. Update produces no output until Engage has been called. When the CAN unit reports
 * proportional side-shift steering, Update leaves steering to the unit, and Engage and Disengage
 * send it on and off commands. A timer samples the position sensor and carries out auto-centering,
 * which Disengage or ManualCenter starts.
 */
using System;
using Mivatix.Common;
using Mivatix.Ibs;
using Mivatix.Das;
using Mivatix.Eldavo;
using System.Timers;

namespace Mivatix.Nav
{
	public class SideShiftSteering : ISteering
	{
		/// <summary>
		/// Must be assigned before the CAN path can be used. Ready returns false while it is null,
		/// so the class then runs on Settings and dasController.
		/// </summary>
		public VehicleNavigationController myINC;
		public readonly SideShiftSettings Settings;

		/// <summary>
		/// Number of seconds auto-centering may run before it gives up. The same value is also the
		/// upper clamp of MinInputError and the lower clamp and fallback of MaxInputError.
		/// </summary>
		private const int AUTOCENTER_TIMEOUT = 10;

		private readonly DasController dasController;
		/// <summary>
		/// Elapses on a thread-pool thread, so the sensor values and autoCentering are shared with
		/// callers of Update and the manual methods.
		/// </summary>
		private readonly Timer updateTimer;

		///Steering
		private float drivingSpeed = 0;
		/// <summary>
		/// Set by Disengage or ManualCenter. Cleared by Engage, ManualOverride, Terminate, the
		/// timeout or reaching the centre band. While it is set, each sensor-present timer tick
		/// steers toward SensorCenter.
		/// </summary>
		private bool autoCentering = false;
		private DateTime autoCenterStartTime;
		//Pulse steering
		DateTime pulseStartTime;
		/// <summary>
		/// Time of the last pulse start. Pulse steering measures travelled distance from this time,
		/// and the distance keeps growing while no pulse fires.
		/// </summary>
		DateTime prevSampleTime;
		///Flags
		private bool flgManualOverride = false;
		/// <summary>
		/// When true, Update keeps output off until the error grows to MinInputError. It is set on
		/// Engage and when the error changes sign, and cleared when a new move starts.
		/// </summary>
		private bool flgSetpointReached = false;
		/// <summary>
		/// Direction of the current move, with inversion applied. An error whose sign disagrees
		/// with it ends the move.
		/// </summary>
		private bool flgMovingToLeft = false;
		/// <summary>
		/// Set once, when the CAN path first becomes usable, and never cleared. The parameter
		/// request is therefore sent at most once per instance.
		/// </summary>
		private bool flgRequestPrms = false;

		public bool Engaged
		{
			get;
			private set;
		} = false;

		public float ErrorInput
		{
			get;
			private set;
		}

		/// <summary>
		/// Write-only from outside. While it is true, an engaged Update stops output on each call
		/// without disengaging.
		/// </summary>
		public bool SafeMode
		{
			private get;
			set;
		} = false;

		/// <summary>
		/// Proportional gain used by updatePropSteering, stored in Settings. It is separate from
		/// UserGain, which lives on the CAN unit.
		/// </summary>
		public float Gain
		{
			get
			{
				return Settings.PropGain;
			}
			set
			{
				Settings.PropGain = value;
			}
		}

		///Sensor
		public float SensorValue
		{
			// Refreshed by the timer from the CAN unit or from the DAS analog input SS_POS. steer
			// and updateAutoCenter compare it with the sensor limits.
			get;
			private set;
		}
		public float SensorRate
		{
			get;
			private set;
		}
		///Valves / Outputs
		public float ValveOutput
		{
			// Last analog level written on the DAS path. It is not updated on the CAN path or for
			// Digital steering.
			get;
			private set;
		}

		///CAN Inputs, only used when CAN module is used
		public float LateralError
		{
			// LateralError, HeadingError, TrackingErrorStatus and AtoB pass through to the CAN
			// unit while it is usable. Otherwise reads give 0, InvalidData or false, and writes
			// are dropped.
			get
			{
				return UseCanModule ? myINC.mySTU.LateralError : 0;
			}
			set
			{
				if (UseCanModule)
				{
					myINC.mySTU.LateralError = value;
				}
			}
		}

		public float HeadingError
		{
			get
			{
				return UseCanModule ? myINC.mySTU.HeadingError : 0;
			}
			set
			{
				if (UseCanModule)
				{
					myINC.mySTU.HeadingError = value;
				}
			}
		}

		public OkayStatus TrackingErrorStatus
		{
			get
			{
				return UseCanModule ? myINC.mySTU.TrackingErrorStatus : OkayStatus.InvalidData;
			}
			set
			{
				if (UseCanModule)
				{
					myINC.mySTU.TrackingErrorStatus = value;
				}
			}
		}

		public bool AtoB
		{
			get
			{
				return UseCanModule ? myINC.mySTU.AtoB : false;
			}
			set
			{
				if (UseCanModule)
				{
					myINC.mySTU.AtoB = value;
				}
			}
		}

		/// <summary>
		/// False whenever CAN is configured but not Ready, so an offline unit switches every
		/// property and output to Settings and dasController.
		/// </summary>
		protected bool UseCanModule
		{
			get
			{
				return Settings.UseCanModule && Ready;
			}
		}

		///Events
		public event AutoSteerChangedEventHandler AutoSteerChanged;

		/// <summary>
		/// The sampling timer starts here, before myINC can be assigned. With CAN configured, Ready
		/// stays false until myINC is assigned, so the first ticks use the Settings flags and the
		/// DAS input.
		/// </summary>
		public SideShiftSteering(SideShiftSettings param, DasController das)
		{
			dasController = das;
			Settings = param;

			updateTimer = new Timer(100);
			updateTimer.Elapsed += updateTimer_Elapsed;
			updateTimer.Start();

			// A first pulse after a long idle sees a large elapsed time since this value, so it
			// fires at once if speed is above zero.
			prevSampleTime = DateTime.Now;
			pulseStartTime = DateTime.Now;
		}

		///Public

		public void Update(float InputError, float Speed, bool Reverse)
		{
			// Stored even while disengaged, so validateSpeed and Disengage see the latest speed.
			ErrorInput = InputError;
			drivingSpeed = Speed;

			if(UseCanModule && !flgRequestPrms)
			{
				flgRequestPrms = true;
				var msg = myINC.mySTU.RequestParameter((ushort)IbsEcu.SharedParameterId.ALL);
				myINC.Send(msg);
			}

			// Runs before the CAN-proportional early return, so a unit that stops reporting
			// ReadyToSteer disengages in either mode.
			if(UseCanModule && Engaged && !myINC.mySTU.ReadyToSteer)
			{
				Disengage();
			}

			// In this mode the CAN unit steers by itself.
			if (IsCanPropSteering) return;

			if (Engaged)
			{
				// Each of these stops output but leaves Engaged set, so steering resumes once
				// speed returns, SafeMode clears or reverse ends.
				if (!validateSpeed() || SafeMode || Reverse)
				{
					stopSteering();
					return;
				}

				// Converts the fraction to percent so it compares with MinInputError and
				// MaxInputError; for example, 0.03 becomes 3.
				float inputError = 100.0f * ErrorInput;

				if (Math.Abs(inputError) > MaxInputError)
				{
					stopSteering();
					return;
				}

				///Must reach setpoint before steering again

				if (flgSetpointReached)
				{
					// A new move starts only at the minimum. For example, with MinInputError 2, an
					// error of 0.015 (1.5 %) keeps output off.
					if (Math.Abs(inputError) >= MinInputError)
					{
						flgSetpointReached = false;
						flgMovingToLeft = ErrorInput > 0f;
						if (InvertSteering) flgMovingToLeft = !flgMovingToLeft;
					}
					else
					{
						return;
					}
				}
				else
				{
					// A move ends when the error crosses zero relative to its starting direction,
					// not when it shrinks. Proportional steering additionally stops inside the
					// minimum band.
					bool movingLeft = ErrorInput > 0f;
					if (InvertSteering) movingLeft = !movingLeft;
					if (flgMovingToLeft != movingLeft)
					{
						flgSetpointReached = true;
						stopSteering();
						return;
					}
				}

				// Digital and OnOff share pulse steering. They differ only in what stopSteering
				// and steer write to the analog output.
				switch (Settings.Type)
				{
					case SteeringType.Digital:
					case SteeringType.OnOff:
						updatePulseSteering(ErrorInput);
						break;
					case SteeringType.Prop:
						updatePropSteering(ErrorInput);
						break;
				}
			}
		}

		/// <summary>
		/// Cancels auto-centering and stops output, but leaves Engaged and the timer as they are.
		/// </summary>
		public void Terminate()
		{
			autoCentering = false;
			stopSteering();
		}

		///Private

		private void updateTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// HasSensor is read again on each tick, which on the CAN path means a parameter query.
			if (HasSensor)
			{
                // The interval goes to 100 ms when a sensor is present and to 1000 ms when it is
                // not. Only those two exact values are switched.
                if (updateTimer.Interval == 1000) updateTimer.Interval = 100;
				SensorValue = UseCanModule ? myINC.mySTU.SensorValue : dasController.AD(AI.SS_POS);
				SensorRate = UseCanModule ? myINC.mySTU.SensorRate : dasController.ADRate(AI.SS_POS);

				// Without a sensor this flag can stay set while nothing moves.
				if (autoCentering)
				{
					updateAutoCenter();
				}
			}
            else
            {
                if (updateTimer.Interval == 100) updateTimer.Interval = 1000;
            }
		}

		/// <summary>
		/// Maps the percent error linearly onto an analog output centred at half its range, then
		/// pushes it outward by that side's dead band. Example: range 1000, MaxInputError 50, gain
		/// 1 and error 0.05 give 500 - 5 / 0.1 = 450. That is below centre, so a left dead band of
		/// 40 makes it 410.
		/// </summary>
		private void updatePropSteering(float error)
		{
			float fullRange = Settings.AnalogOutRange;
			float halfRange = fullRange / 2;

			float rightDB = Settings.AnalogOutDBRight;
			float leftDB = Settings.AnalogOutDBLeft;

			// Percent of error per output point across half the output range; e.g. MaxInputError 50
			// and range 1000 gives 50 / 500 = 0.1.
			float pointsPerPercent = MaxInputError / halfRange;
			float gain = Settings.PropGain;

			float errorPercentage = error * 100.0f;

			bool dbCompensationApplied = false;               //DB compensation is done differently when moving left and right.

			if (Math.Abs(errorPercentage) < MinInputError)
			{
				stopSteering();
			}
			else
			{
				// A positive error moves the output below centre. A larger gain or a smaller
				// MaxInputError makes the slope steeper.
				float valveOutput = halfRange - (gain * errorPercentage) / pointsPerPercent;

				if (valveOutput > halfRange)
				{
					valveOutput += rightDB;
				}
				else
				{
					// This flag becomes steer's direction argument, so outputs at or below centre
					// count as left.
					dbCompensationApplied = true;
					valveOutput -= leftDB;
				}

				// Clamped after the dead-band shift, so the value written stays within
				// 0..AnalogOutRange.
				valveOutput = Math.Max(valveOutput, 0);
				valveOutput = Math.Min(valveOutput, fullRange);

				steer(valveOutput, dbCompensationApplied);
			}
		}

		/// <summary>
		/// Issues fixed-size pulses. A pulse ends after PulseLength milliseconds, and a new one
		/// starts each time the estimated travel since the last start reaches SampleDistance.
		/// </summary>
		private void updatePulseSteering(float error)
		{
			DateTime now = DateTime.Now;
			if ( now.Subtract(pulseStartTime).TotalMilliseconds >= PulseLength )
			{
				stopSteering();
			}

			///Arduino starts driving before we record any new speed.
			TimeSpan timeDiff = now.Subtract(prevSampleTime);
			// Travel is in hundredths of the speed's distance unit, the same scale as
			// SampleDistance. For example, speed 2 for 0.1 s gives 20, which meets a
			// SampleDistance of 20.
			uint distance = (uint)(100 * drivingSpeed * timeDiff.TotalSeconds);

			if(distance >= SampleDistance)
			{
				prevSampleTime = now;
				// A zero error counts as left. On the DAS path, steer applies inversion later.
				bool left = error >= 0;
				float valveOutput = Settings.AnalogOutRange;

				// On CAN, the pulse uses that side's maximum PWM instead of the full analog range.
				if(UseCanModule)
				{
					valveOutput = left ? PwmLeftMax : PwmRightMax;
				}

				steer(valveOutput, left);
				pulseStartTime = now;
			}
		}

		/// <summary>
		/// Stops after AUTOCENTER_TIMEOUT seconds, or once SensorValue lies inside a band of total
		/// width AutoCenterMargin around SensorCenter. For example, centre 500 and margin 40 stop
		/// strictly between 480 and 520.
		/// </summary>
		private void updateAutoCenter()
		{
			TimeSpan autoCenterTime = DateTime.Now.Subtract(autoCenterStartTime);
			if (autoCenterTime.TotalSeconds > AUTOCENTER_TIMEOUT)
			{
				autoCentering = false;
				stopSteering();
			}
			else
			{
				float margin = Settings.AutoCenterMargin / 2;
				bool isLeft = SensorRight < SensorCenter; // if setsero is at 500, and current setpoint is 700, driving to left will sensorvalue increase towards 700, danger of overshoot
				if (SensorValue < (SensorCenter + margin) && SensorValue > (SensorCenter - margin))
				{
					autoCentering = false;
					stopSteering();
				}
				else
				{
					// Steers toward the centre. With right 300 and centre 500, isLeft is true, so
					// a reading of 400 steers left and a reading of 600 steers right.
					bool left = SensorValue < SensorCenter ? isLeft : !isLeft;
					// flgManualOverride is left unchanged here, so steer's end-stop check still
					// applies while centering.
					manualSteering(left);
				}
			}
		}

		/// <summary>
		/// The CAN path zeroes both side outputs in one command. The DAS path clears both digital
		/// outputs and sets the analog output to the type's idle level: 0 for OnOff, half range for
		/// Prop, and no write for Digital.
		/// </summary>
		private void stopSteering()
		{
            if (UseCanModule)
            {
                myINC.mySTU.Output1 = 0;
                myINC.mySTU.Output3 = 0;
                myINC.Send(myINC.mySTU.OutputCommandS0());
                return;
            }
			AO analogOutput = (AO)Settings.AnalogOutChannel;
			dasController.DOut(DO.SS, false);
			dasController.DOut(DO.SSLEFT, false);

            float output;
			switch (Settings.Type)
			{
				case SteeringType.Digital:
					break;
				case SteeringType.OnOff:
					output = 0.0f;
					ValveOutput = output;
					dasController.AOut(analogOutput, output);
					break;
				case SteeringType.Prop:
					output = Settings.AnalogOutRange / 2;
					ValveOutput = output;
					dasController.AOut(analogOutput, output);
					break;
			}
		}

		/// <summary>
		/// Checks the end stops, then drives the chosen side. If SensorLeft 200 is below
		/// SensorRight 800, moving left stops under 200 and moving right stops over 800. With the
		/// limits swapped, both comparisons reverse.
		/// </summary>
		private void steer(float valveOutput, bool left)
		{
            if(HasSensor && !flgManualOverride)
            {
                //Invert is already applied to left and center as required.
                bool stopOutput = false;
                if (SensorLeft < SensorRight)
                {
                    stopOutput = left && SensorValue < SensorLeft || !left && SensorValue > SensorRight;
                }
                else
                {
                    stopOutput = left && SensorValue > SensorLeft || !left && SensorValue < SensorRight;
                }
                
                if(stopOutput)
                {
                    stopSteering();
                    return;
                }
            }

            if (UseCanModule)
            {
                // Output1 carries left and Output3 carries right. The other side is zeroed, so
                // only one is driven.
                myINC.mySTU.Output1 = left ? valveOutput : 0;
                myINC.mySTU.Output3 = left ? 0 : valveOutput;
                myINC.Send(myINC.mySTU.OutputCommandS0());
                return;
            }

			// On the DAS path, inversion flips only the direction output, not the analog level.
			if (InvertSteering) left = !left;

			AO analogOutput = (AO)Settings.AnalogOutChannel;

			// SS enables the valve and SSLEFT selects the side. Digital steering uses these two
			// outputs alone.
			dasController.DOut(DO.SS, true);
			dasController.DOut(DO.SSLEFT, left);

			switch (Settings.Type)
			{
				case SteeringType.Digital:
					break;
				case SteeringType.OnOff:
				case SteeringType.Prop:
					ValveOutput = valveOutput;
					dasController.AOut(analogOutput, valveOutput);
					break;
			}
		}

		private void manualSteering(bool left)
		{
			// Stays 0 for Digital steering, which writes no analog level.
			float valveOutput = 0;
            if (UseCanModule)
            {
                valveOutput = left ? PwmLeftMax : PwmRightMax;
                // Three quarters of the side's maximum; for example, PwmLeftMax 80 gives 60.
                valveOutput = (3.0f * valveOutput) / 4.0f;
            }
            else
            {
                switch (Settings.Type)
                {
                    case SteeringType.OnOff:
                        valveOutput = Settings.AnalogOutRange;
                        break;
                    case SteeringType.Prop:
                        float halfRange = Settings.AnalogOutRange / 2;
                        // Sits just past the dead band, on the side chosen by direction XOR
                        // inversion. For example, range 1000 and left dead band 50 give 500 - 50 -
                        // 1.5 = 448.5.
                        valveOutput = left ^ InvertSteering ? halfRange - Settings.AnalogOutDBLeft - 1.5f : halfRange + Settings.AnalogOutDBRight + 1.5f;
                        break;
                }
            }

			steer(valveOutput, left);
		}

		/// <summary>
		/// Zero or negative speed fails unless SteerWithZeroSpeed is set.
		/// </summary>
		private bool validateSpeed()
		{
			return SteerWithZeroSpeed || drivingSpeed > 0;
		}

		///Public
		public void Engage()
		{
			// In CAN proportional mode, engaging needs the unit's ReadyToSteer and is passed on as
			// a steering command. Otherwise, engaging needs a valid sensor when one is configured.
			if(IsCanPropSteering)
			{
				if (!Engaged && myINC.mySTU.ReadyToSteer)
				{
					Engaged = true;
					myINC.mySTU.ImplementSteeringCommand = IbsSteeringCommand.On;
				}
			}
			else
			{
				// Reads Settings.HasSensor directly rather than the HasSensor property, even when
				// CAN is active.
				if (Settings.HasSensor && !Settings.Sensor.Valid) return;

				Engaged = true;
				// Starting as if the setpoint were reached means nothing is steered until the
				// error reaches MinInputError.
				flgSetpointReached = true;
			}

			if (autoCentering)
			{
				autoCentering = false;
				stopSteering();
			}

			// Raised whenever Engaged ends up true, including when it already was. A refused
			// engage raises nothing.
			if (Engaged && AutoSteerChanged != null) AutoSteerChanged(this, Engaged);
		}

		public void Disengage()
		{
			// Calls made while already disengaged do nothing and raise no event.
			if (!Engaged) return;

			Engaged = false;

			if(IsCanPropSteering)
			{
				myINC.mySTU.ImplementSteeringCommand = IbsSteeringCommand.Off;
			}
			else
			{
				// Auto-centering needs motion; at standstill the output is just stopped. The timer
				// then carries out the centering, not this call.
				if (HasAutoCenter && drivingSpeed > 0)
				{
					autoCentering = true;
					autoCenterStartTime = DateTime.Now;
				}
				else
				{
					stopSteering();
				}
			}

			if (AutoSteerChanged != null) AutoSteerChanged(this, false);
		}

		/// <summary>
		/// Output started here stays on until ManualRelease, and the end-stop check is skipped
		/// until then.
		/// </summary>
		public void ManualOverride(bool left)
		{
			if (Engaged) Disengage();
			flgManualOverride = true;
			autoCentering = false;
			manualSteering(left);
		}

		public void ManualRelease()
		{
			flgManualOverride = false;
			stopSteering();
		}

		/// <summary>
		/// Restarts the centering timeout even if Disengage already began centering. Without a
		/// sensor, it returns right after disengaging.
		/// </summary>
		public void ManualCenter()
		{
			if (Engaged) Disengage();
			if (!HasSensor) return;

			autoCentering = true;
			autoCenterStartTime = DateTime.Now;
		}

		//Device parameters from/to canmodule or settings file

		/*temporary helper function to check if device is connected to pc etc*/
		public bool Ready
		{
			// Always true when CAN is not configured. With CAN configured, the device object must
			// exist, be online and have its steering unit ready.
			get
			{
				if(Settings.UseCanModule)
				{
					return myINC != null && myINC.Status == IbsDeviceStatus.Online && myINC.IsStuReady;
				}

				return true;
			}
		}

        public bool IsCanPropSteering
        {
            get
            {
                return UseCanModule && myINC.mySTU.IsPropSideShiftSteering;
            }
            set
            {
                if(UseCanModule)
                {
                    // The negated value is written, so true sends 0 and false sends 1.
                    byte val = Convert.ToByte(!value);
                    myINC.Send(myINC.mySTU.SetParameterValue(388, IbsEcu.ParameterType.UINT8, val));
                }
            }
        }

		/// <summary>
		/// On CAN, the limit is a raw count times a resolution parameter whose id depends on the
		/// application type. For example, raw 400 at resolution 0.5 reads as 200. A failed query
		/// reads as 0.
		/// </summary>
		public float SensorLeft
		{
			get
			{
				if (UseCanModule)
				{
					try
					{
						ushort leftRaw = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 312, typeof(ushort)));
						float resolution = myINC.mySTU.ApplicationType == IbsStuApplicationType.LoadControl ? Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 331, typeof(float))) : Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 329, typeof(float)));
                        float val = resolution * leftRaw;
						return val;
					}
					catch (Exception)
					{
						return 0;
					}
				}
				return Settings.Sensor.Left;
			}
			set
			{
				if (UseCanModule)
				{
					float resolution = myINC.mySTU.ApplicationType == IbsStuApplicationType.LoadControl ? Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 331, typeof(float))) : Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 329, typeof(float)));
					// Divides and truncates; for example, 200.7 at resolution 0.5 writes 401.
					// Unlike the getter, this has no catch, so a failed resolution query reaches
					// the caller.
					ushort val = (ushort)(value / resolution);
					myINC.Send(myINC.mySTU.SetParameterValue(312, IbsEcu.ParameterType.UINT16, val));
				}
				else
				{
					Settings.Sensor.Left = value;
				}
			}
		}

		/// <summary>
		/// Uses the same scaling and failure handling as SensorLeft, on the right-limit parameter.
		/// </summary>
		public float SensorRight
		{
			get
			{
				if (UseCanModule)
				{
					try
					{
						ushort rightRaw = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 313, typeof(ushort)));
						float resolution = myINC.mySTU.ApplicationType == IbsStuApplicationType.LoadControl ? Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 331, typeof(float))) : Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 329, typeof(float)));
						float val = resolution * rightRaw;
						return val;
					}
					catch (Exception)
					{
						return 0;
					}
				}
				return Settings.Sensor.Right;
			}
			set
			{
				if (UseCanModule)
				{
					float resolution = myINC.mySTU.ApplicationType == IbsStuApplicationType.LoadControl ? Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 331, typeof(float))) : Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 329, typeof(float)));
					ushort val = (ushort)(value / resolution);
					myINC.Send(myINC.mySTU.SetParameterValue(313, IbsEcu.ParameterType.UINT16, val));
				}
				else
				{
					Settings.Sensor.Right = value;
				}
			}
		}

		public float SensorCenter
		{
			get
			{
				if(UseCanModule)
				{
					try
					{
						if (myINC.mySTU.ApplicationType == IbsStuApplicationType.LoadControl)
						{
							// Interpolates in integer counts. For example, leftOut 100, centerOut
							// 300, rightOut 500, leftSensor 200 and rightSensor 1000 give 200 *
							// 800 / 400 + 200 = 600.
							ushort leftOut = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 380, typeof(ushort)));
							ushort centerOut = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 382, typeof(ushort)));
							ushort rightOut = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 381, typeof(ushort)));
							ushort leftSensor = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 312, typeof(ushort)));
							ushort rightSensor = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 313, typeof(ushort)));
							// Centre is interpolated from the output points and sensor limits;
							// equal right and left outputs would divide by zero, landing in the
							// catch and returning 0.
							int centerRaw = ((centerOut - leftOut) * (rightSensor - leftSensor)) / (rightOut - leftOut) + leftSensor;
							float resolution = Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 331, typeof(float)));
							return resolution * centerRaw;
						}
						else
						{
							// Other application types store the centre directly as a setpoint
							// count.
							ushort setpointRaw = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 314, typeof(ushort)));
							float resolution = Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 329, typeof(float)));
							return resolution * setpointRaw;
						}
					}
					catch (Exception)
					{
						return 0;
					}
				}
				return Settings.Sensor.Center;
			}
			set
			{
				if (UseCanModule)
				{
					float resolution = myINC.mySTU.ApplicationType == IbsStuApplicationType.LoadControl ? Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 331, typeof(float))) : Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 329, typeof(float)));
					ushort val = (ushort)(value / resolution);
					// Always writes the setpoint parameter, including for LoadControl, whose
					// getter interpolates instead of reading it.
					myINC.Send(myINC.mySTU.SetParameterValue(314, IbsEcu.ParameterType.UINT16, val));
				}
				else
				{
					Settings.Sensor.Center = value;
				}
			}
		}

		public bool InvertSteering
		{
			get
			{
				if (UseCanModule)
				{
					try
					{
						// A failed query reads as not inverted.
						return Convert.ToBoolean(myINC.QueryParameter(myINC.mySTU, 311, typeof(bool)));
					}
					catch (Exception)
					{
						return false;
					}
				}
				return Settings.Inverted;
			}
			set
			{
				if (UseCanModule)
				{
					var msg = myINC.mySTU.SetParameterValue(311, IbsEcu.ParameterType.UINT8, Convert.ToByte(value));
					myINC.Send(msg);
				}
				else
				{
					Settings.Inverted = value;
				}
			}
		}

		public bool HasSensor
		{
			get
			{
				if (UseCanModule)
				{
					try
					{
						// A failed query reads as having no sensor, which also switches the timer
						// to 1000 ms.
						return Convert.ToBoolean(myINC.QueryParameter(myINC.mySTU, 343, typeof(bool)));
					}
					catch (Exception)
					{
						return false;
					}
				}
				return Settings.HasSensor;
			}
			set
			{
				if (UseCanModule)
				{
					var msg = myINC.mySTU.SetParameterValue(343, IbsEcu.ParameterType.UINT8, Convert.ToByte(value));
					myINC.Send(msg);
				}
				else
				{
					Settings.HasSensor = value;
				}
			}
		}

		public bool HasAutoCenter
		{
			get
			{
				if (UseCanModule)
				{
					try
					{
						// A failed query reads as false, so Disengage then stops output instead of
						// centering.
						return Convert.ToBoolean(myINC.QueryParameter(myINC.mySTU, 344, typeof(bool)));
					}
					catch (Exception)
					{
						return false;
					}
				}
				return Settings.HasAutoCenter;
			}
			set
			{
				if (UseCanModule)
				{
					var msg = myINC.mySTU.SetParameterValue(344, IbsEcu.ParameterType.UINT8, Convert.ToByte(value));
					myINC.Send(msg);
				}
				else
				{
					Settings.HasAutoCenter = value;
				}
			}
		}

		public int PulseLength
		{
			get
			{
				if (UseCanModule)
				{
					try
					{
						byte val = Convert.ToByte(myINC.QueryParameter(myINC.mySTU, 346, typeof(byte)));
						return val * 100;
					}
					catch (Exception)
					{
						// A failed query falls back to the 100 ms minimum.
						return 100;
					}
				}
				return Settings.PulseLength;
			}
			set
			{
				// Clamped to 100..2000 ms. CAN stores tenths of a second in a byte, so 1250 is
				// written as 12 and reads back as 1200; Settings keeps the clamped milliseconds.
				value = Math.Max(value, 100);
				value = Math.Min(value, 2000);

				if (UseCanModule)
				{
					byte val = (byte)(value / 100);
					myINC.Send(myINC.mySTU.SetParameterValue(346, IbsEcu.ParameterType.UINT8, val));
				}
				else
				{
					Settings.PulseLength = value;
				}
			}
		}

		public int SampleDistance
		{
			get
			{
				if (UseCanModule)
				{
					try
					{
						byte val = Convert.ToByte(myINC.QueryParameter(myINC.mySTU, 345, typeof(byte)));
						return val;
					}
					catch (Exception)
					{
						// A failed query falls back to 20.
						return 20;
					}
				}
				// Settings holds a fraction of the unit, and this getter reports hundredths,
				// truncated; for example, 0.205 gives 20.
				return (int)(Settings.SampleDistance * 100);
			}
			set
			{
				// Clamped to 0..200 hundredths before storing.
				value = Math.Max(value, 0);
				value = Math.Min(value, 200);

				if (UseCanModule)
				{
					byte val = (byte)value;
					myINC.Send(myINC.mySTU.SetParameterValue(345, IbsEcu.ParameterType.UINT8, val));
				}
				else
				{
					Settings.SampleDistance = value / 100.0f;
				}
			}
		}

		public int MinInputError //Percentage
		{
			get
			{
				if (UseCanModule)
				{
					try
					{
						byte val = Convert.ToByte(myINC.QueryParameter(myINC.mySTU, 347, typeof(byte)));
						return val;
					}
					catch (Exception)
					{
						// A failed query gives 0, so the hysteresis wait in Update ends on the
						// next call.
						return 0;
					}
				}
				return (int)(Settings.MinInputError * 100);
			}
			set
			{
				// Clamped to 0..10 percent, using AUTOCENTER_TIMEOUT as the bound. Settings keeps
				// it as a fraction, so 3 becomes 0.03.
				value = Math.Max(value, 0);
				value = Math.Min(value, AUTOCENTER_TIMEOUT);

				if (UseCanModule)
				{
					byte val = (byte)value;
					myINC.Send(myINC.mySTU.SetParameterValue(347, IbsEcu.ParameterType.UINT8, val));
				}
				else
				{
					Settings.MinInputError = value / 100.0f;
				}
			}
		}

		public int MaxInputError //Percentage
		{
			get
			{
				if (UseCanModule)
				{
					try
					{
						byte val = Convert.ToByte(myINC.QueryParameter(myINC.mySTU, 348, typeof(byte)));
						return val;
					}
					catch (Exception)
					{
						// A failed query falls back to 10.
						return AUTOCENTER_TIMEOUT;
					}
				}
				return (int)(Settings.MaxInputError * 100);
			}
			set
			{
				// Clamped to 10..100 percent. Besides the cutoff in Update, it sets the slope of
				// proportional steering.
				value = Math.Max(value, AUTOCENTER_TIMEOUT);
				value = Math.Min(value, 100);

				if (UseCanModule)
				{
					byte val = (byte)value;
					myINC.Send(myINC.mySTU.SetParameterValue(348, IbsEcu.ParameterType.UINT8, val));
				}
				else
				{
					Settings.MaxInputError = value / 100.0f;
				}
			}
		}

		public int PwmLeftMin
		{
			get
			{
				// PWM values always go through the CAN unit, with no UseCanModule check. The
				// device stores value * 100, so 75 is written as 7500 and read back by integer
				// division. A null myINC or a failed query reads as 0.
				try
				{
					ushort val = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 307, typeof(ushort)));
					return val / 100;
				}
				catch (Exception)
				{
					return 0;
				}
			}
			set
			{
				ushort val = (ushort)(value * 100);
				myINC.Send(myINC.mySTU.SetParameterValue(307, IbsEcu.ParameterType.UINT16, val));
			}
		}

		/// <summary>
		/// Used by pulse and manual steering for the left side on the CAN path.
		/// </summary>
		public int PwmLeftMax
		{
			get
			{
				try
				{
					ushort val = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 309, typeof(ushort)));
					return val / 100;
				}
				catch (Exception)
				{
					return 0;
				}
			}
			set
			{
				ushort val = (ushort)(value * 100);
				myINC.Send(myINC.mySTU.SetParameterValue(309, IbsEcu.ParameterType.UINT16, val));
			}
		}

		public int PwmRightMin
		{
			get
			{
				try
				{
					ushort val = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 308, typeof(ushort)));
					return val / 100;
				}
				catch (Exception)
				{
					return 0;
				}
			}
			set
			{
				ushort val = (ushort)(value * 100);
				myINC.Send(myINC.mySTU.SetParameterValue(308, IbsEcu.ParameterType.UINT16, val));
			}
		}

		/// <summary>
		/// Used by pulse and manual steering for the right side on the CAN path.
		/// </summary>
		public int PwmRightMax
		{
			get
			{
				try
				{
					ushort val = Convert.ToUInt16(myINC.QueryParameter(myINC.mySTU, 310, typeof(ushort)));
					return val / 100;
				}
				catch (Exception)
				{
					return 0;
				}
			}
			set
			{
				ushort val = (ushort)(value * 100);
				myINC.Send(myINC.mySTU.SetParameterValue(310, IbsEcu.ParameterType.UINT16, val));
			}
		}

		/// <summary>
		/// A float parameter on the CAN unit, read and written regardless of UseCanModule. Failures
		/// read as 0.
		/// </summary>
		public float UserGain
		{
			get
			{
				try
				{
					return Convert.ToSingle(myINC.QueryParameter(myINC.mySTU, 356, typeof(float)));
				}
				catch (Exception)
				{
					return 0;
				}
			}
			set
			{
				myINC.Send(myINC.mySTU.SetParameterValue(356, IbsEcu.ParameterType.FLOAT, value));
			}
		}

		public bool SteerWithZeroSpeed
		{
			get
			{
				if(UseCanModule)
				{
					try
					{
						return Convert.ToBoolean(myINC.QueryParameter(myINC.mySTU, 390, typeof(bool)));
					}
					catch (Exception)
					{
						return false;
					}
				}
				
				return Settings.SteerWithZeroSpeed;
			}
			set
			{
				if(UseCanModule)
				{
					// The bool is passed unchanged, tagged as UINT8.
					myINC.Send(myINC.mySTU.SetParameterValue(390, IbsEcu.ParameterType.UINT8, value));
				}
				else
				{
					Settings.SteerWithZeroSpeed = value;
				}
			}
		}
	}
}
