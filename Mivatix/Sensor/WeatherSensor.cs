/*
 * Base for serial weather sensors. Connect opens the port, starts a background thread that reads
 * lines and passes each one to the subclass's Parse, then calls InitializeSensor. Parse stores
 * readings through the protected setters of Temperature and Humidity. The caller and the reader
 * thread share the IsConnected flag; Disconnect clears it and waits for the thread before closing
 * the port.
 */
using System;
using System.IO.Ports;
using System.Threading;

using Mivatix.Common;

namespace Mivatix.Sensor
{
    public abstract class WeatherSensor : IWeatherSensor, IDisposable
    {
        #region data members

        protected SerialPort port;
        private Thread readThread;

        private ExtSensorType type;
        private string port_name;
        private int baudrate;
        private float temperature;
        private byte humidity;
        private bool isConnected;

        #endregion

        #region properties

        public ExtSensorType Type { get { return type; } set { type = value; } }
        public string Port { get { return port_name; } set { port_name = value; } }
        public int Baudrate { get { return baudrate; } set { baudrate = value; } }
        public float Temperature { get { return temperature; } protected set { temperature = value; } }
        public byte Humidity { get { return humidity; } protected set { humidity = value; } }
        public bool IsConnected { get { return isConnected; } private set { isConnected = value; } }
        #endregion

        #region public methods

        public void Connect()
        {
            // A zero baud rate makes Connect return without opening anything, so IsConnected stays
            // false and Disconnect does nothing.
            if (Baudrate == 0)
                return;

            readThread = new Thread(serialRead);
            port = new SerialPort(Port, Baudrate)
            {
                ReadTimeout = 5000,
                WriteTimeout = 500
            };
            port.Open();
            // Set before the thread starts, otherwise the loop in serialRead would exit at once.
            IsConnected = true;
            readThread.Start();
            InitializeSensor();
        }

        public void Disconnect()
        {
            if (!IsConnected)
                return;
            // The reader only checks this flag after ReadLine returns or times out, so the Join
            // below can wait up to the 5000 ms ReadTimeout.
            IsConnected = false;
            port.WriteLine("");
            readThread.Join();
            port.Close();
        }
        public void Dispose()
        {
            Disconnect();
            // port is null if Connect never got past the baud rate check.
            if (port != null)
                port.Dispose();
        }
        #endregion
        #region private methods

        /// <summary>
        /// Revieve bits over the serial port and then pass the compiled sentence for parsing
        /// </summary>
        private void serialRead()
        {
            // A TimeoutException only leads back to the IsConnected check; any other exception is
            // not caught here.
            while (IsConnected)
            {
                try
                {
                    string _sentence = port.ReadLine();

                    Parse(_sentence);
                }
                catch (TimeoutException) { }
            }
        }
        #endregion
        #region abstract methods

        protected abstract void InitializeSensor();
        protected abstract void Parse(string sentence);

        #endregion
    }
}
