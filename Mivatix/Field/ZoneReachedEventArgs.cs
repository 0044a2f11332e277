/*
 * Sent with ZoneReached: the activation point's inside flag, the device type and its beep setting.
 */
using System;
using Mivatix.Common;

namespace Mivatix.Field
{
    public class ZoneReachedEventArgs : EventArgs
    {
        public bool InZone { get; set; }
        public bool HasBeep { get; set; }
        public DetectionDeviceType Type { get; set; }
    }
}
