/*
 * Event data for a failure: its kind, a message and when it was raised.
 */
using System;

namespace Mivatix.Common
{
    public class FailureEventArgs : EventArgs
    {
        public FailureType Type { get; set; }
        public string Message { get; set; }
        public DateTime TimeRaised { get; set; }
    }
}
