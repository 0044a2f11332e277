/*
 * Estimates a passive implement offset without driving any actuator. While engaged and not in
 * reverse, each Update blends the gap between the implement error and MainError into
 * implementOffset, and PassiveSteeringValue scales that offset by Gain. Disengaging, or setting
 * SafeMode true, clears it.
 */
using Mivatix.Common;

namespace Mivatix.Nav
{
    public class PassiveImplementSteering : ISteering
    {
        #region Member variables

        private float implementOffset;

        #endregion

        #region constructor

        public PassiveImplementSteering()
        {
            this.implementOffset = 0;
            this.Gain = 1;
            this.Agressiveness = 0.05f;
        }

        #endregion

        #region Public events

        public event AutoSteerChangedEventHandler AutoSteerChanged;

        #endregion

        #region Public methods

        /// <summary>
        /// Both operands are evaluated because | does not short-circuit, but the result equals that
        /// of ||. When the update is skipped, implementOffset keeps its last value.
        /// </summary>
        public void Update(float InputError, float Speed, bool Reverse)
        {
            // Not in use for reverse
            if (!Engaged | Reverse) return;

            var error = InputError;
            // First-order low-pass filter weighted by Agressiveness: from 0, an error of 1.0 with
            // MainError 0.2 and weight 0.05 gives 0.04 after one call.
            this.implementOffset = (1 - Agressiveness) * this.implementOffset + Agressiveness * (error - this.MainError);
        }

        public void Engage()
        {
            this.Engaged = true;
            if (this.AutoSteerChanged != null) this.AutoSteerChanged(this, true);
        }

        public void Disengage()
        {
            // Clearing the offset here means the next engagement starts the filter from 0.
            this.implementOffset = 0;
            this.Engaged = false;
            if (this.AutoSteerChanged != null) this.AutoSteerChanged(this, false);
        }

        public void ManualOverride(bool left)
        {
            // Not in use
        }

        public void ManualRelease()
        {
            // Not in use
        }

        #endregion

        #region Properties

        public bool Engaged
        {
            get;
            private set;
        }

        public bool SafeMode
        {
            set 
            {
                // Disengage runs even when already disengaged, so AutoSteerChanged(false) is
                // raised again.
                if (value) this.Disengage();
            }
        }

        public float LateralError
        {
            get;
            set;
        }

        public float HeadingError
        {
            get;
            set;
        }

        public OkayStatus TrackingErrorStatus
        {
            get;
            set;
        }
        
        public bool AtoB
        {
            get; 
            set;
        }

        public float PassiveSteeringValue
        {
            get
            {
                return Gain * implementOffset;
            }
        }

        public float Gain
        {
            get;
            set;
        }

        public float Agressiveness
        {
            get;
            set;
        }

        public float MainError
        {
            get;
            set;
        }

        public bool Ready
        {
            get
            {
                // Always true, since there is no device to wait for.
                return true;
            }
        }

        #endregion
    
    }
}
