/*
 * Filters GPS positions against a constant-velocity prediction made from the last filtered
 * position. A position that deviates from the prediction by more than Sensitivity in X or Y is
 * replaced by the prediction, and two outliers in a row restart the filter. When the GPS mode
 * changes, the optional PVT filter fades out the jump between predicted and reported positions
 * over 200 updates. Update needs two accepted samples, one from Initialize and one from
 * InitializeMotion, before it starts predicting.
 */
using System;
using Mivatix.Crs;

namespace Mivatix.Veh
{
	public sealed class PositionFilter
	{
		private const int FILTER_ACTIVE_TIME = 200;

		private event EventHandler outlierDetected;

		private bool initialized;
		private bool initializedMotion;

		private Cartesian prevPosition;
		private Cartesian motionVector;

		private Cartesian pvtOffset;
		private int prevGPSMode;
		private bool positionInvalid;

		public bool PvtFilterActive;
		private int pvtFilterCount;

		private bool outlierDetectionEnabled;
		private bool pvtFilterEnabled;
		private Cartesian filteredPosition;
		private float sensitivity;

		public event EventHandler OutlierDetected
		{
			add { outlierDetected += value; }
			remove { outlierDetected -= value; }
		}

		public PositionFilter()
		{
			FilteredPosition = new Cartesian();
			prevPosition = new Cartesian();
			motionVector = new Cartesian();
		}

		public void Update(Cartesian position, int gpsMode, float dt)
		{
			bool outlierDetectionActive = OutlierDetectionEnabled || PvtFilterEnabled;

			if (!outlierDetectionActive)
			{
				// With both features disabled, the filter passes positions through and leaves its
				// internal state untouched.
				FilteredPosition = position;
				positionInvalid = false;
				return;
			}

			// Gaps longer than 0.25 make the prediction unreliable, so the filter restarts.
			if (dt > 0.25f)
			{
				initialized = false;
			}

			if (!initialized)
			{
				Initialize(position, gpsMode);
				return;
			}

			if (!initializedMotion)
			{
				InitializeMotion(position, dt, gpsMode);
				return;
			}

			// The prediction uses the last filtered position plus velocity times dt; a dt of zero
			// after initialization would divide by zero below.
			Cartesian estimatedPos = prevPosition + motionVector * dt;

			if (PvtFilterEnabled)
			{
				position = UpdatePvtFilter(position, estimatedPos, gpsMode);
			}

			Cartesian diff = estimatedPos - position;
			// Only X and Y are checked; Z deviations never mark a position as an outlier.
			bool invalidPos = OutlierDetectionEnabled && ((Math.Abs(diff.X) > Sensitivity) || (Math.Abs(diff.Y) > Sensitivity));

			// A second outlier in a row suggests the prediction itself has drifted, so the filter
			// restarts and accepts the measured position.
			if (invalidPos && positionInvalid)
			{
				Reset();
				FilteredPosition = position;
				return;
			}

			Cartesian filteredPosition = position;

			if (prevGPSMode != gpsMode)
			{
				// On a mode change the position is accepted and the previous velocity is kept.
				invalidPos = false;
			}
			else
			{
				filteredPosition = invalidPos ? estimatedPos : position;
				// For an outlier the filtered position is the estimate, so this recomputes the
				// same motionVector as before.
				motionVector = (filteredPosition - prevPosition) / dt;
			}

			prevPosition = filteredPosition;
			prevGPSMode = gpsMode;
			FilteredPosition = filteredPosition;
			positionInvalid = invalidPos;

			if (!invalidPos)
				return;

			// The event is raised after all state has been updated.
			if (outlierDetected != null)
				outlierDetected(this, null);
		}

		private void Initialize(Cartesian pos, int gpsMode)
		{
			prevPosition = pos;
			FilteredPosition = pos;
			prevGPSMode = gpsMode;
			positionInvalid = false;
			initializedMotion = false;
			initialized = true;
		}

		private void InitializeMotion(Cartesian pos, float dt, int gpsMode)
		{
			motionVector = (pos - prevPosition) / dt;
			prevPosition = pos;
			FilteredPosition = pos;
			positionInvalid = false;
			// If the mode changed between the two samples, motion stays uninitialized and the next
			// call repeats this step.
			initializedMotion = (prevGPSMode == gpsMode);
			prevGPSMode = gpsMode;
		}

		public void Reset()
		{
			Cartesian zero = new Cartesian(0, 0, 0);
			prevPosition = zero;
			motionVector = zero;
			positionInvalid = false;
			initialized = false;
			initializedMotion = false;
		}

		private Cartesian UpdatePvtFilter(Cartesian pos, Cartesian estimatedPos, int gpsMode)
		{
			// (Re-)Start of filtering
			if (prevGPSMode != gpsMode)
			{
				PvtFilterActive = true;
				// The offset equals estimate minus position, so the first corrected output equals
				// the estimate.
				pvtOffset = estimatedPos - pos;
				pvtFilterCount = FILTER_ACTIVE_TIME;
			}

			if (PvtFilterActive)
			{
				// The correction shrinks linearly: after 100 of the 200 updates, half of the
				// initial offset remains.
				pos = pos + pvtOffset * (pvtFilterCount / (float)FILTER_ACTIVE_TIME);
				pvtFilterCount--;

				PvtFilterActive = pvtFilterCount > 0;
			}
			return pos;
		}

		public bool OutlierDetectionEnabled { get => outlierDetectionEnabled; set => outlierDetectionEnabled = value; }
		public bool PvtFilterEnabled { get => pvtFilterEnabled; set => pvtFilterEnabled = value; }
		public Cartesian FilteredPosition { get => filteredPosition; private set => filteredPosition = value; }
		public float Sensitivity { get => sensitivity; set => sensitivity = value; }
	}
}
