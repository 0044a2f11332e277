/*
 * Derives vehicle heading from successive GPS positions and decides whether the vehicle is
 * reversing. Add is the only entry point: it drops samples that are too close in time or distance,
 * converts each step into a heading, and passes it to the reverse detector. Forward headings are
 * smoothed by a kinematic model that uses the length L, and reverse headings by a fixed blend.
 * Reversing is detected either from heading flips of more than 72° or from an external signal
 * confirmed by distance. Reset and TimeOut force reinitialization, and Value reports the vehicle's
 * facing.
 */
using System;
using Mivatix.Crs;
using Mivatix.Common;

namespace Mivatix.Veh
{
	public class GpsVehicleHeading
	{
		private event EventHandler reverseStatusChanged;

		private const float DEFAULT_SAMPLE_DISTANCE = 0.1f;  //[m]
		private const float HW_REVERSE_THRESHOLD_DISTANCE = 0.5f;  // distance left until determine that reverse has occured
		private const float SW_REVERSE_THRESHOLD_DISTANCE = 0.35f;  // [m]
		private const float REVERSE_HEADING_RC = 0.5f;
		private const float MIN_L_OFFSET = 0.2f;

		private bool initialized;
		private bool initializedHeading;

		private double vehHeading;
		private double prevVehHeading;

		private Cartesian prevSample;
		private int prevTOW;
		private bool invalidOffsetL;

		private float sampleDist;
		private bool detectingReverse;
		private bool softwareReverse;
		private bool hardwareReverse;
		private bool manualReverse;
		private Cartesian reverseStartPos;
		private float distHardwareReverse;
		private SolutionType prevPvtMode;

		private bool initializePositionSample;

		private float l;
		private bool useExternalSignal;

		public event EventHandler ReverseStatusChanged
		{
			add { reverseStatusChanged += value; }
			remove { reverseStatusChanged -= value; }
		}

		public GpsVehicleHeading()
		{
			sampleDist = DEFAULT_SAMPLE_DISTANCE;
			prevVehHeading = 0.0d;
			distHardwareReverse = 0.0f;
		}

		public void Add(Cartesian sample, int TOW, bool headingEnabled, SolutionType pvtMode, bool imuYawValid, float imuYaw, float speed)
		{
			if (!headingEnabled)
			{
				initialized = false;
				return;
			}

			// When the solution type changes, the sample is dropped and both stages are
			// reinitialized from the next sample.
			if (prevPvtMode != pvtMode)
			{
				prevPvtMode = pvtMode;
				Reset();
				return;
			}

			int timeDiff = TOW - prevTOW;
			// A negative difference, caused by a TOW rollback or by TimeOut setting prevTOW to
			// Int32.MaxValue, resets heading.
			if (timeDiff < 0)
			{
				prevTOW = TOW;
				Reset();
			}

			// Samples no more than 20 TOW units after the last accepted one are ignored.
			if (timeDiff <= 20)
				return;

			if (!initialized)
			{
				reverseStartPos = sample;
				prevSample = sample;
				prevTOW = TOW;
				initializedHeading = false;
				detectingReverse = false;
				manualReverse = false;
				initializePositionSample = false;
				initialized = true;
			}
			else
			{
				// This flag is set after a reverse switch or a rejected jump, so the next sample
				// becomes the new anchor.
				if (initializePositionSample)
				{
					reverseStartPos = sample;
					prevSample = sample;
					prevTOW = TOW;
					initializePositionSample = false;
				}

				double dX = sample.X - prevSample.X;
				double dY = sample.Y - prevSample.Y;
				double distance = Math.Sqrt(dX * dX + dY * dY);

				// While reversing, the required step is 1.5 × SampleDistance, which is 0.15 m with
				// the default 0.1 m.
				if (softwareReverse && (distance <= 1.5f * SampleDistance))
					return;

				if (distance <= SampleDistance)
					return;

				// While a reverse is pending, the direction is measured from where detection
				// started, which gives a longer and steadier baseline.
				if (detectingReverse)
				{
					dX = sample.X - reverseStartPos.X;
					dY = sample.Y - reverseStartPos.Y;
					distance = Math.Sqrt(dX * dX + dY * dY);
				}

				// The heading is measured clockwise from +Y, with each quadrant corrected: dX=−1,
				// dY=−1 gives Asin(0.707)=π/4 and then π+π/4=5π/4.
				double vehHeading = Math.Asin(Math.Abs(dX) / distance);

				if (((dX >= 0.0d) && (dY < 0.0d)))
					vehHeading = Math.PI - vehHeading;

				if (((dX < 0.0d) && (dY < 0.0d)))
					vehHeading = Math.PI + vehHeading;

				if (((dX < 0.0d) && (dY >= 0.0d)))
					vehHeading = Math.PI * 2 - vehHeading;

				if (!initializedHeading)
				{
					prevTOW = TOW;
					reverseStartPos = prevSample;
					prevSample = sample;
					this.vehHeading = vehHeading;
					initializedHeading = true;
				}
				else
				{
					prevVehHeading = this.vehHeading;

					// These adjustments unwrap the values across north so the difference stays
					// small: previous 6.2 and new 0.1 become 6.2 and 6.38, a difference of about
					// 0.18.
					if ((prevVehHeading > Math.PI * 3 / 2) && (vehHeading < Math.PI / 2))
						vehHeading += 2 * Math.PI;

					if ((prevVehHeading < Math.PI / 2) && (vehHeading > Math.PI * 3 / 2))
						prevVehHeading += 2 * Math.PI;

					// The previous reverse state is captured so a switch made by the detector can
					// be seen after the call.
					bool currReverse = softwareReverse;
					updateReverseDetector(vehHeading, prevVehHeading, sample);

					prevTOW = TOW;
					prevSample = sample;

					// While a reverse is pending, the stored heading is frozen.
					if (detectingReverse)
						return;

					if (currReverse != softwareReverse)
					{
						if (imuYawValid && (!manualReverse))
						{
							// The stored heading is the direction of travel, and Value adds π
							// while reversing, so storing imuYaw+π here makes Value report imuYaw
							// again.
							this.vehHeading = softwareReverse ? (float)((imuYaw + Math.PI) % (2 * Math.PI)) : imuYaw;
						}
						else
						{
							this.vehHeading = vehHeading;
						}

						this.vehHeading = (this.vehHeading + 2 * Math.PI) % (2 * Math.PI);

						manualReverse = false;
						initializePositionSample = true;
						return;
					}
				
					double headingDiff = vehHeading - prevVehHeading;
					// A step that turns by more than 90° while speed exceeds 0.5 is treated as a
					// jump, not a steering change.
					bool isHeadingDiffInvalid = Math.Abs(headingDiff) > Math.PI / 2 && speed > REVERSE_HEADING_RC;

					if (softwareReverse)
					{
						// While reversing, half of each heading change is applied.
						this.vehHeading = prevVehHeading + REVERSE_HEADING_RC * headingDiff;
					}
					else
					{
						// If L is below 0.2, heading is zeroed and Initialized and Invalid report
						// the heading as not usable.
						invalidOffsetL = L < MIN_L_OFFSET;
						if (invalidOffsetL)
						{
							this.vehHeading = 0;
						}
						else
						{
							// Example: a 0.2 m step, a 0.1 rad difference and L = 2 give
							// 0.2·sin(0.1)/2 ≈ 0.01 rad.
							double deltaHeading = distance * Math.Sin(headingDiff) / L;

							if (isHeadingDiffInvalid)
							{
								deltaHeading = headingDiff;
								initializePositionSample = true;
							}

							this.vehHeading = prevVehHeading + deltaHeading;
						}
					}

					this.vehHeading = (this.vehHeading + 2 * Math.PI) % (2 * Math.PI);
				}
			}
		}

		private void updateReverseDetector(double newHeading, double oldHeading, Cartesian sample)
		{
			// With the external signal, a mismatch between the hardware and software flags is
			// accepted only after the vehicle has moved more than 0.5 m from where the mismatch
			// began.
			if (UseExternalSignal)
			{
				if (softwareReverse != hardwareReverse)
				{
					if (!detectingReverse)
					{
						reverseStartPos = sample;
					}
					else
					{
						float sampleX = (float)(sample.X - reverseStartPos.X);
						float sampleY = (float)(sample.Y - reverseStartPos.Y);
						distHardwareReverse = (float)Math.Sqrt(sampleX * sampleX + sampleY * sampleY);
					}

					// distHardwareReverse is zeroed while the two flags agree, so the sample where
					// the mismatch begins cannot confirm it.
					if (distHardwareReverse > HW_REVERSE_THRESHOLD_DISTANCE)
					{
						softwareReverse = hardwareReverse;
					}
				}
				else
				{
					distHardwareReverse = 0.0f;
				}

				detectingReverse = softwareReverse != hardwareReverse;
			}
			else
			{
				if (!detectingReverse)
				{
					// Check for reverse condition
					if (Math.Abs(newHeading - oldHeading) > (Math.PI / 180.0f * 72.0f))
					{
						reverseStartPos = sample;
						detectingReverse = true;
					}
				}
				else
				{
					if (sample.Distance2D(reverseStartPos) > SW_REVERSE_THRESHOLD_DISTANCE)
					{
						// The flip must still be present after 0.35 m of travel to toggle reverse;
						// either way, detection ends here.
						if (Math.Abs(newHeading - oldHeading) > (Math.PI / 180.0f * 72.0f))
						{
							softwareReverse = !softwareReverse;
							if (reverseStatusChanged != null)
								reverseStatusChanged(this, null);
						}

						detectingReverse = false;
					}
				}
			}
		}

		public void Reset()
		{
			initialized = false;
			initializedHeading = false;
		}

		public void TimeOut()
		{
			// The next Add then sees a negative time difference and resets.
			prevTOW = Int32.MaxValue;
		}

		public float SampleDistance
		{
			get
			{
				return sampleDist;
			}
			set
			{
				// Negative distances are ignored and the previous value is kept.
				if (value >= 0.0f)
				{
					sampleDist = value;
				}
			}
		}

		public float L { get => l; set => l = value; }

		public float Value
		{
			get
			{
				if (softwareReverse)
					return (float)((vehHeading + Math.PI) % (2 * Math.PI));

				return (float)vehHeading;
			}
		}

		public bool DetectingReverse
		{
			get
			{
				if (UseExternalSignal)
				{
					return softwareReverse != hardwareReverse;
				}
				else
				{
					return detectingReverse;
				}
			}
		}

		public bool Reverse
		{
			get
			{
				return UseExternalSignal ? hardwareReverse : softwareReverse;
			}
			set
			{
				bool prevReverse;

				if (UseExternalSignal)
				{
					prevReverse = hardwareReverse;
					hardwareReverse = value;
				}
				else
				{
					prevReverse = softwareReverse;
					softwareReverse = value;
					// A manual change makes the next reverse switch in Add use the GPS-derived
					// heading instead of the IMU yaw.
					manualReverse = prevReverse != value;
				}

				if (!((prevReverse == value) || (reverseStatusChanged == null)))
					reverseStatusChanged(this, null);
			}
		}

		public bool UseExternalSignal { get => useExternalSignal; set => useExternalSignal = value; }
		public bool AllowImuUpdate { get { return (!Reverse) && (!Invalid); } }
		public bool Invalid { get { return !(initialized && initializedHeading && !invalidOffsetL) || DetectingReverse; } }
		public bool Initialized { get { return initialized && initializedHeading && !invalidOffsetL; } }
	}
}
