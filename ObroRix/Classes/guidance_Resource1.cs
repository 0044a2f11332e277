/*
 * Declares shared event delegate signatures, a three-value raster event kind, and a sample record
 * pairing a geodetic location and time with desired and measured ratings.
 */
using Microsoft.Win32;
using System;
using Mivatix;
using Mivatix.Lic;

namespace ObroRix.Classes {
    public delegate void ConnectionChangedHandler(bool connected);
    public delegate void DelayedEventHandler();
    public delegate void ExternalEventHandler(object sender, bool flag);
    public delegate void MessageEventHandler(object sender, String message);

    public enum RasterEventType {
        Main,
        Primary,
        Secondary
    }

    /// <summary>
    /// Mutable value type, so copies are independent, and an unset Timestamp is DateTime.MinValue.
    /// </summary>
    public struct VraSample {
        public Mivatix.Crs.Geodetic Location;
        public DateTime Timestamp;
        public float DesiredRating;
        public float MeasuredRating;
    }
}
