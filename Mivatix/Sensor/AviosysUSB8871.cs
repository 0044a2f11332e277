/*
 * Drives an 8871 sensor over the serial link that WeatherSensor sets up. On connect it sends "ver"
 * and "auto on", and the base reader thread hands each received line to Parse. Parse splits the
 * line on commas, stores humidity and temperature from a reading line and prints the version from
 * a "ver:8871" line. A helper finds the sensor's COM port by matching the WMI serial port captions
 * against "8871".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Management;
using System.IO.Ports;

using Mivatix.Common;

namespace Mivatix.Sensor
{
    public class AviosysUSB8871 : WeatherSensor
    {
        #region private methods
        /// <summary>
        /// Joins the system's port names with WMI Win32_SerialPort entries by DeviceID, giving
        /// strings like "NAME - Caption". The first string that contains "8871" yields the text
        /// before its first '-'. An empty string means no port matched.
        /// </summary>
        private string autoDetectSensorPort()
        {
            List<string> names;
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM WIN32_SerialPort"))
            {
                string[] portnames = SerialPort.GetPortNames();
                var ports = searcher.Get().Cast<ManagementBaseObject>().ToList();
                names = portnames
                        .Join(ports, n => n, p => p["DeviceID"].ToString(), (n, p) => n + " - " + p["Caption"])
                        .ToList();
                foreach (var n in names)
                {
                    if (n.Contains("8871"))
                    {
                        string port_name = n.Substring(0, n.IndexOf('-'));
                        return port_name;
                    }
                }
            }
            return string.Empty;
        }
        #endregion
        #region override methods
        protected override void InitializeSensor()
        {
            // Runs after the base class has started its reader thread, so the sensor's replies to
            // these commands reach Parse.
            port.WriteLine("ver");
            port.WriteLine("auto on");
        }

        protected override void Parse(string sentence)
        {
            //Extract the data from the sentence
            string[] data_array = sentence.Split(',');

            if (data_array.Length > 0)
            {
                // Lines containing "z>" are ignored, as are lines that match none of the cases
                // below.
                if (data_array[0].Contains("z>")) { ; }
                else if (data_array[0].Contains("%"))
                {
                    byte _humidity;
                    // Keeps what stands before the '%', so "45%" gives "45".
                    string val = data_array[0].Remove(data_array[0].IndexOf('%'));
                    bool success = byte.TryParse(val, out _humidity);
                    
                    if (success)
                        Humidity = _humidity;
                    if (!success)
                        Console.WriteLine("Failed to parse humidity: " + data_array[0]);

                    // Keeps the first five characters of the second field and drops a '+', so
                    // "+23.5C" becomes "+23.5" and then "23.5".
                    val = data_array[1].Remove(5).Replace("+","");
                    float _temperature;
                    // The leading sign is allowed, so "-03.5" gives -3.5.
                    success = float.TryParse(val, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out _temperature);
                    if (success)
                        Temperature = _temperature;
                    if (!success)
                        Console.WriteLine("Failed to parse temperature: " + data_array[1]);



                }
                else if (data_array[0].Contains("ver:8871"))
                {
                    // Prints the second comma-separated field of the version reply.
                    Console.WriteLine("Version: " + data_array[1]);
                }
                else { ; }
            }

        }
        #endregion
    }
}
