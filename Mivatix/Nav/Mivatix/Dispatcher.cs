using System;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Eldavo;
using vc_single = System.Single;
using vc_uint32 = System.UInt32;

namespace Mivatix
{
    namespace Nav 
    {
        /// <summary>
        /// IsSteering carries the new engaged state.
        /// </summary>
        public delegate void AutoSteerChangedEventHandler(object sender, bool IsSteering);
        public delegate void NearestLineIndexChangedEventHandler(object sender, bool isMain);

        /// <summary>
        /// Common contract for track and wheel steering; Update is called each cycle with the
        /// signed error, the speed and the direction of travel.
        /// </summary>
        public interface ISteering
        {
            //Raised when steering automation is engaged or disengaged
            event AutoSteerChangedEventHandler AutoSteerChanged;

            //Update steering controller output
            void Update(vc_single InputError, vc_single Speed, bool Reverse);

            // Engage steering automation
            void Engage();

            // Disengage steering automation
            void Disengage();

            // Manual override, left or right steering (assumes auto-center method for manifold)
            void ManualOverride(bool left);

            // Manual override release, return to center (in detent)
            void ManualRelease();

            //Indicates whether the algorithm is currently engaged
            bool Engaged { get; }

            //Safe Mode, force magnitude of output to zero (0)
            bool SafeMode { set; }

            //Lateral error input
            vc_single LateralError { set; }

            //Heading error input
            vc_single HeadingError { set; }

            //Input error is flag to indicate whether lateralError and headingError are valid
            OkayStatus TrackingErrorStatus { set; }

            //True when the vehicle heading points from A towards B along the guidance line, false when from B towards A
            bool AtoB { set; }

            //Returns true if PID has good settings, local position valid, AtoB is valid, and SafeMode is disengaged
            bool Ready { get; }
        }
    }
}
