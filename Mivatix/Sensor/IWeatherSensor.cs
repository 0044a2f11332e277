/*
 * Contract for a weather sensor: set its type and port, connect, then read the latest temperature
 * and humidity.
 */
using System;

using Mivatix.Common;

namespace Mivatix.Sensor
{
    public interface IWeatherSensor
    {
        ExtSensorType Type { get; set; }
        string Port { get; set; }
        float Temperature { get; }
        byte Humidity { get; }
        void Connect();
        void Disconnect();
    }
}
