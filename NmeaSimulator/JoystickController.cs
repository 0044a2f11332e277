using System;
using System.IO;
using System.Threading;

namespace NmeaSimulator
{
    /// <summary>
    /// input device that steers the simulator
    /// </summary>
    public enum JoystickType
    {
        None,
        Keyboard,
        ApemHF,
        KonigGameWheel11,
        TrustmasterFerrariGT,
        Xbox360,
        RavenSteeringWheel
    }

    /// <summary>
    /// Reads a joystick or steering wheel through the Linux joystick API (/dev/input/js*, 8-byte js_event
    /// records: u32 time, s16 value, u8 type, u8 number). Axis 0 steers, axis 1 forward/backward raises
    /// SpeedUp/SpeedDown at 10 Hz, button 0 raises SpeedReset; every button press raises ButtonPressed with
    /// the button number as sender. None and Keyboard open no device (frmMain reads the keyboard itself).
    /// </summary>
    public class JoystickController : IDisposable
    {
        private const byte JS_EVENT_BUTTON = 0x01;
        private const byte JS_EVENT_AXIS = 0x02;
        private const byte JS_EVENT_INIT = 0x80;

        /// <summary>axis 1 beyond half range counts as pushed</summary>
        private const int SPEEDTHRESHOLD = 16384;

        /// <summary>steering movement below 2 % since Reset() counts as idle</summary>
        private const float IDLETHRESHOLD = 2.0f;

        public event EventHandler SpeedUp;
        public event EventHandler SpeedDown;
        public event EventHandler SpeedReset;
        public event EventHandler ButtonPressed;

        private JoystickType type = JoystickType.None;
        private FileStream device;
        private Thread reader;
        private Timer speedTimer;
        private volatile short steerAxis;
        private volatile short speedAxis;
        private float idleReference;

        /// <summary>
        /// dead band of the steering axis as a fraction of full range (the game wheel's centre is loose)
        /// </summary>
        public float Sensitivity { get; set; }

        public JoystickType Type
        {
            get { return type; }
            set
            {
                close();
                type = JoystickType.None;
                if (value != JoystickType.None && value != JoystickType.Keyboard)
                {
                    string[] devices = Directory.Exists("/dev/input") ? Directory.GetFiles("/dev/input", "js*") : new string[0];
                    if (devices.Length == 0) throw new IOException(String.Format("No joystick found for {0}.", value));
                    Array.Sort(devices);
                    device = new FileStream(devices[0], FileMode.Open, FileAccess.Read);
                    reader = new Thread(readDevice) { IsBackground = true };
                    reader.Start(device);
                    speedTimer = new Timer(updateSpeed, null, 100, 100);
                }
                type = value;
                Reset();
            }
        }

        /// <summary>
        /// steering in percent of the full range, -100 (left) .. +100 (right)
        /// </summary>
        public float SteerAngle
        {
            get
            {
                float percent = steerAxis * 100.0f / 32767.0f;
                if (type == JoystickType.KonigGameWheel11 && Math.Abs(percent) < Sensitivity * 100.0f) return 0;
                return Math.Max(-100.0f, Math.Min(100.0f, percent));
            }
        }

        /// <summary>
        /// true while the steering has not been moved since the last Reset()
        /// </summary>
        public bool Idle
        {
            get { return Math.Abs(SteerAngle - idleReference) < IDLETHRESHOLD; }
        }

        /// <summary>
        /// take the present steering position as the idle position
        /// </summary>
        public void Reset()
        {
            idleReference = SteerAngle;
        }

        public void Dispose()
        {
            close();
        }

        private void close()
        {
            if (speedTimer != null) speedTimer.Dispose();
            speedTimer = null;
            if (device != null) device.Dispose();
            device = null;
            steerAxis = 0;
            speedAxis = 0;
        }

        private void readDevice(object state)
        {
            FileStream stream = (FileStream)state;
            byte[] js_event = new byte[8];
            try
            {
                while (stream.Read(js_event, 0, 8) == 8)
                {
                    short value = BitConverter.ToInt16(js_event, 4);
                    byte eventType = js_event[6];
                    byte number = js_event[7];
                    if ((eventType & ~JS_EVENT_INIT) == JS_EVENT_AXIS)
                    {
                        if (number == 0) steerAxis = value;
                        if (number == 1) speedAxis = value;
                    }
                    else if (eventType == JS_EVENT_BUTTON && value == 1)
                    {
                        if (number == 0 && SpeedReset != null) SpeedReset(this, EventArgs.Empty);
                        if (ButtonPressed != null) ButtonPressed((int)number, EventArgs.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                // the device was closed or unplugged
                Console.WriteLine(ex.Message);
            }
        }

        private void updateSpeed(object state)
        {
            // The y axis is negative when pushed forward.
            if (speedAxis < -SPEEDTHRESHOLD && SpeedUp != null) SpeedUp(this, EventArgs.Empty);
            if (speedAxis > SPEEDTHRESHOLD && SpeedDown != null) SpeedDown(this, EventArgs.Empty);
        }
    }
}
