/*
 * Provides a minimal ISteering that only tracks engagement. Engage and Disengage flip Engaged and
 * raise AutoSteerChanged, while Update and the manual methods do nothing and Ready is always true.
 */
namespace Mivatix.Nav
{
    using Mivatix.Common;

    public class SteeringAssist : ISteering
    {
        public SteeringAssist()
        {
        }

        public event AutoSteerChangedEventHandler AutoSteerChanged;

        public bool Engaged
        {
            get;
            private set;
        }

        public bool SafeMode
        {
            get;
            set;
        }

        /// <summary>
        /// LateralError, HeadingError, TrackingErrorStatus and AtoB are plain stored values with no
        /// behaviour behind them.
        /// </summary>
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

        public void Update(
            float InputError,
            float Speed,
            bool Reverse)
        {
        }

        public void Engage()
        {
            // The event fires only on an actual change, so repeated calls raise nothing.
            if (!this.Engaged)
            {
                this.Engaged = true;
                if (this.AutoSteerChanged != null)
                    this.AutoSteerChanged(this, true);
            }
        }

        public void Disengage()
        {
            if (this.Engaged)
            {
                this.Engaged = false;
                if (this.AutoSteerChanged != null)
                    this.AutoSteerChanged(this, false);
            }
        }

        public void ManualOverride(bool left)
        {
        }

        public void ManualRelease()
        {
        }

        public bool Ready
        {
            get
            {
                return true;
            }
        }
    }
}
