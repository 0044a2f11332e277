/*
 * Carries a steering engage or disengage change, with an optional disengage reason.
 */
using System;
using Mivatix;
using Mivatix.Common;

namespace ObroRix.Classes
{
    public class SteeringChangedEventArgs : EventArgs
    {
        public byte Instance { get; set; }
        public bool IsSteering { get; set; }
        public bool ShowDisengageReason { get; set; }
        public EngageErrorType DisengageReason { get; set; }
    }
}
