/*
 * Estimates heading, roll and pitch for a fixed-frame vehicle from a main and an auxiliary antenna
 * position, and detects reversing by comparing the vehicle's movement with its earlier heading.
 * Update is the only entry point: it computes the three angles, then on the first call seeds the
 * stored centre and heading, and on later calls runs the reverse check. The configuration chooses
 * whether the baseline's height difference is reported as roll, as pitch, or neither. Changes to
 * Reverse raise ReverseStatusChanged.
 */
using System;
using Mivatix.Crs;
using Mivatix.Common;

namespace Mivatix.Veh
{
	public class FixedFrameAttitude
	{
		/// <summary>
		/// Minimum horizontal movement of the antenna midpoint before the reverse check compares
		/// directions, so position jitter cannot flip Reverse.
		/// </summary>
		private const float DEFAULT_SAMPLE_DISTANCE = 0.15f;
		/// <summary>
		/// Shorter horizontal baselines make the height-to-distance ratio too sensitive, so roll
		/// and pitch are reported as unavailable.
		/// </summary>
		private const float MIN_ANTENNA_DIST = 0.5f;  // [m]

		private event EventHandler reverseStatusChanged;

		private bool initialized;

		private float prevHeading;
		private Cartesian prevPositionCenter;

		private bool softwareReverse;

		private FixedFrameConfiguration configuration;
		private float heading;
		private float yawOffset;

		private float roll;
		private float rollOffset;
		private bool rollAvailable;

		private float pitch;
		private float pitchOffset;
		private bool pitchAvailable;

		public event EventHandler ReverseStatusChanged
		{
			add { reverseStatusChanged += value; }
			remove { reverseStatusChanged -= value; }
		}

		public void Update(Cartesian positionMain, Cartesian positionAux)
		{
			double antennaDistXY = Math.Sqrt((positionAux.X - positionMain.X) * (positionAux.X - positionMain.X) + (positionAux.Y - positionMain.Y) * (positionAux.Y - positionMain.Y));

			// The angles are computed before initialize, because initialize copies the new Heading
			// into prevHeading.
			Heading = updateHeading(positionMain, positionAux);
			Roll = updateRoll(positionMain, positionAux, antennaDistXY);
			Pitch = updatePitch(positionMain, positionAux, antennaDistXY);

			if (!initialized)
			{
				initialize(positionMain, positionAux);
				initialized = true;
			}
			else
			{
				// The reverse check uses prevHeading, which is the heading from the last sample
				// that moved far enough, not the current one.
				updateReverse(positionMain, positionAux);
			}
		}

		private void initialize(Cartesian posMain, Cartesian posAux)
		{
			prevPositionCenter.X = (posMain.X + posAux.X) / 2;
			prevPositionCenter.Y = (posMain.Y + posAux.Y) / 2;
			prevHeading = Heading;
			initialized = true;
		}

		private float updateHeading(Cartesian posMain, Cartesian posAux)
		{
			double x = posAux.X - posMain.X;
			double y = posAux.Y - posMain.Y;
			// Atan2(x, y) measures the baseline direction clockwise from +Y, and subtracting π/2
			// turns it into the facing across the baseline: aux due east of main (x=1, y=0) gives
			// π/2 − π/2 = 0.
			double heading = Math.Atan2(x, y) - Math.PI / 2;
			// Adding 2π before the remainder lifts negative angles into [0, 2π): with YawOffset 0,
			// a baseline pointing west gives −π/2 − π/2 = −π, then +2π = π.
			heading = (heading - YawOffset + 2 * Math.PI) % (2 * Math.PI);

			return (float)heading;
		}

		private float updateRoll(Cartesian posMain, Cartesian posAux, double antennaDistXY)
		{
			double roll = 0.0d;
			double z = posMain.Z - posAux.Z;
			int sign = 0;

			// Only the two 180_0_0 configurations produce roll, and they have opposite signs; any
			// other configuration leaves sign 0, so roll stays 0 and RollAvailable is false.
			if (configuration == FixedFrameConfiguration.Fixed_180_0_0_B_To_A)
				sign = 1;

			if (configuration == FixedFrameConfiguration.Fixed_180_0_0_A_To_B)
				sign = -1;

			RollAvailable = (antennaDistXY >= MIN_ANTENNA_DIST) && (sign != 0);
			if (RollAvailable)
			{
				// Example: main 0.1 m above aux over a 1.0 m horizontal baseline gives Atan(0.1) ≈
				// 0.0997 rad before the offset is removed.
				roll = sign * Math.Atan(z / antennaDistXY) - RollOffset;
			}

			return (float)roll;
		}

		private float updatePitch(Cartesian posMain, Cartesian posAux, double antennaDistXY)
		{
			double pitch = 0.0d;
			double z = posMain.Z - posAux.Z;
			int sign = 0;

			// Pitch works like roll but is enabled only by the two Minus90 configurations.
			if (configuration == FixedFrameConfiguration.Fixed_180_0_Minus90_A_To_B)
				sign = 1;

			if (configuration == FixedFrameConfiguration.Fixed_180_0_Minus90_B_To_A)
				sign = -1;

			PitchAvailable = (antennaDistXY >= MIN_ANTENNA_DIST) && (sign != 0);
			if (PitchAvailable)
			{
				pitch = sign * Math.Atan(z / antennaDistXY) - PitchOffset;
			}

			return (float)pitch;
		}

		private void updateReverse(Cartesian posMain, Cartesian posAux)
		{
			Cartesian posCenter = new Cartesian();
			posCenter.X = (posMain.X + posAux.X) / 2;
			posCenter.Y = (posMain.Y + posAux.Y) / 2;
			double dx = posCenter.X - prevPositionCenter.X;
			double dy = posCenter.Y - prevPositionCenter.Y;
			double distance = Math.Sqrt(dx * dx + dy * dy);

			// Small steps are not stored, so movement builds up across calls until the midpoint
			// has moved 0.15 m from the last stored centre.
			if (distance < DEFAULT_SAMPLE_DISTANCE)
				return;

			// The unit vector uses the same convention as the heading (X from sine, Y from
			// cosine), so it points along the earlier heading.
			Cartesian headingVector = new Cartesian
			{
				X = Math.Sin(prevHeading),
				Y = Math.Cos(prevHeading)
			};
			Cartesian posVector = posCenter - prevPositionCenter;

			// When CompareVectorAlignment reports that the movement and the earlier heading do not
			// align, Reverse becomes true.
			Reverse = !CrsDefs.CompareVectorAlignment(posVector, headingVector);

			prevPositionCenter = posCenter;
			prevHeading = Heading;
		}

		public FixedFrameConfiguration Configuration { get => configuration; set => configuration = value; }

		public float Heading { get => heading; private set => heading = value; }
		public float YawOffset { get => yawOffset; set => yawOffset = value; }

		public bool Reverse
		{
			get
			{
				return softwareReverse;
			}
			set
			{
				bool prevReverse = softwareReverse;
				softwareReverse = value;

				// The event fires only when the value actually changes and a handler is attached,
				// and it passes null event arguments.
				if (!((prevReverse == value) || (reverseStatusChanged == null)))
					reverseStatusChanged(this, null);
			}
		}

		public float Roll { get => roll; private set => roll = value; }
		public float RollOffset { get => rollOffset; set => rollOffset = value; }
		public bool RollAvailable { get => rollAvailable; set => rollAvailable = value; }

		public float Pitch { get => pitch; private set => pitch = value; }
		public float PitchOffset { get => pitchOffset; set => pitchOffset = value; }
		public bool PitchAvailable { get => pitchAvailable; set => pitchAvailable = value; }
	}
}
