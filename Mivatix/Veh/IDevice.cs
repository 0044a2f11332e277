/*
 * Declares what a positioning device exposes: reference-point positions, roll, pitch, yaw, speed,
 * sensor-availability flags and two Update overloads. Tractor implements it and refreshes these
 * values inside its Update overloads, so callers read them after updating.
 */
using Mivatix.Crs;
using Mivatix.Common;

namespace Mivatix.Veh
{
    /// <summary>
    /// Functional expectations of a device in this framework.
    /// </summary>
    public interface IDevice
    {
        DeviceSettings Settings { get; set; }

        int TOW { get; }

        Cartesian ARP { get; }

        Cartesian ARPaux { get; }

        Cartesian DRP { get; }

        Cartesian CRP { get; }

        Cartesian NRP { get; }

        Cartesian NRPaux { get; }

        /// <summary>
        /// Tractor reports these angles in radians; its Yaw prefers the INS heading, then the
        /// implement heading, then the GPS heading.
        /// </summary>
        float Roll { get; }

        float Pitch { get; }

        float Yaw { get; }

        float Speed { get; }

        bool Reverse { get; set; }

        bool DetectingReverse { get; }

        bool PositionFix { get; }

        bool HeadingXTend { get; set; }

        AttitudeDeterminationType AttitudeDeterminationType { get; set; }

        bool HasGpsAntenna { get; set; }

        bool HasInertialSensor { get; }

        bool HasRollAngle { get; }

        bool HasPitchAngle { get; }

        void Update();

        void Update(GpsAntennaData gps, InertialData ins);
    }
}
