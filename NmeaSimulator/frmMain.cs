/*
 * Simulates a vehicle that sends GPS NMEA sentences over a serial port and takes steering commands
 * back from a guidance system on the same port. Speed, acceleration, course and steer angle come
 * from the form's controls, a joystick or the keyboard, or from received steering messages while
 * auto-steer is on. Start opens the port, starts a reader thread, and starts a 100 ms timer whose
 * callback, updateSimulator, advances speed, heading and position and then writes GGA, VTG, ZDA,
 * GSV and SIM sentences. State is shared between the UI thread, the timer callback and the reader
 * thread. The timer marshals every control update through Invoke, and serial writes share a lock
 * with Stop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace NmeaSimulator
{
    public partial class frmMain : Form
    {
        #region constructor / destructor

        /// <summary>
        /// The designer builds the controls, and frmMain_Load then sets their runtime ranges and
        /// defaults.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
        }

        #endregion

        #region private fields and constants

        /// <summary>
        /// application build
        /// </summary>
        private const string BUILD = "";

        /// <summary>
        /// thread interval in milliseconds (10 Hz)
        /// </summary>
        private const int INTERVAL = 100;

        /// <summary>
        /// maximum running speed
        /// </summary>
        private const int MAXSPEED = 25;

        /// <summary>
        /// wheelbase in meter
        /// </summary>
        private const int WHEELBASE = 3;

        /// <summary>
        /// steer angle range
        /// </summary>
        private const int STEERRANGE = 30;

        /// <summary>
        /// 2*PI/360
        /// </summary>
        private const float DEG2RAD = 0.017453292519943295f;

        /// <summary>
        /// some en-US values are necessary for NMEA, independent of the computer's actual culture setting
        /// </summary>
        private static readonly System.Globalization.CultureInfo NmeaCultureInfo = new System.Globalization.CultureInfo("en-US");

        /// <summary>
        /// Changed only through the AutoSteer setter, which resets the joystick whenever the value
        /// flips.
        /// </summary>
        private bool autoSteer = false;
        /// <summary>
        /// Count of received sentences whose checksum did not match, wrapped to 0..65535.
        /// </summary>
        private int crcErrors;
        /// <summary>
        /// Ticks of the 100 ms timer, wrapped at 100 in updateSimulator to pace the slower
        /// sentences.
        /// </summary>
        private int tickCounter = 0;
        /// <summary>
        /// GGA fix-quality digit chosen in cmbGpsMode_SelectedIndexChanged.
        /// </summary>
        private int gpsMode;
        /// <summary>
        /// Number of timer ticks between GGA/VTG/ZDA outputs; 10 ticks = 1 s, 1 tick = 100 ms.
        /// </summary>
        private int gpsUpdateRate;

        /// <summary>
        /// Set when the user or joystick steers during auto-steer; causes one SIM sentence on the
        /// next tick and is then cleared.
        /// </summary>
        private bool flgManualOverride = false;
        /// <summary>
        /// True only while the joystick type is Keyboard; gates frmMain_KeyDown.
        /// </summary>
        private bool flgEnableKeyboardKeys = false;
        private System.Threading.Timer mySimulatorTimer;

        private SerialPort mySerialPort;
        private Mivatix.Crs.CoordinateConverter myCrs;
        private JoystickController myJoystick;

        /// <summary>
        /// Origin of the local tangent plane, in which the vehicle and antenna positions are kept
        /// as Cartesian offsets.
        /// </summary>
        private Mivatix.Crs.Geodetic gReferenceCoordinate;
        private Mivatix.Crs.Cartesian cVehicleCoordinate;
        /// <summary>
        /// Antenna position, the vehicle position shifted forward along the heading by numOffsetL;
        /// this is what GGA reports.
        /// </summary>
        private Mivatix.Crs.Cartesian cAntennaCoordinate;

        /// <summary>
        /// Backing value for SteerAngle, in radians, changed only through the rate-limited setter.
        /// </summary>
        private float _steerAngle;
        private Random rndHeight;
        /// <summary>
        /// Accumulated random walk added to the antenna height while driving forward.
        /// </summary>
        private float heightOffset;

        /// <summary>
        /// Set by the version check only when a newer version is found; a non-empty value triggers
        /// the update dialog.
        /// </summary>
        private string downloadPath;
        private string downloadVersion;

        #endregion

        #region frmMain.Load

        private void frmMain_Load(object sender, EventArgs e)
        {
            // The window title shows the assembly's Major.Minor version followed by BUILD.
            Version myVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            this.Text = String.Format("Vendor-NMEA Simulator {0}.{1}{2}", myVersion.Major, myVersion.Minor, BUILD);

            numSpeed.Minimum = -MAXSPEED;
            numSpeed.Maximum = MAXSPEED;

            // The trackbar counts tenths of a degree, so ±300 means ±30 degrees of steer.
            trbSteerAngle.Minimum = -10 * STEERRANGE;
            trbSteerAngle.Maximum = 10 * STEERRANGE;

            // decimal(16, 0, 0, false, 1) is 16 scaled by 10^-1, i.e. a 1.6 m antenna offset.
            numOffsetL.Value = new decimal(16, 0, 0, false, 1);
            // Setting this fires numMaxSteerRate_ValueChanged. Without it MaxSteerAngleRate stays
            // 0 and the SteerAngle setter could never move the wheel.
            numMaxSteerRate.Value = STEERRANGE;

            autoSteer = false;

            // The joystick must exist before initCombos runs, because the combo selections fire
            // handlers that write to myJoystick.
            myJoystick = new JoystickController();
            myJoystick.SpeedUp += new EventHandler(myJoystick_SpeedUp);
            myJoystick.SpeedDown += new EventHandler(myJoystick_SpeedDown);
            myJoystick.SpeedReset += new EventHandler(myJoystick_SpeedReset);
            myJoystick.ButtonPressed += new EventHandler(myJoystick_ButtonPressed);

            rndHeight = new Random();

            // start async background worker to check web for potential new software version
            System.ComponentModel.BackgroundWorker bgWorker = new System.ComponentModel.BackgroundWorker();
            bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(swUpdate_DoWork);
            bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(swUpdate_RunWorkerCompleted);
            // The check runs off the UI thread; the completed handler, which may show a dialog, is
            // raised back on the form's thread.
            bgWorker.RunWorkerAsync();

            // Last step of Load: selecting default items fires the SelectedIndexChanged handlers,
            // which set gpsMode, gpsUpdateRate, joystick sensitivity and joystick type.
            initCombos();
        }

        #endregion

        #region frmMain.Closing

        private void frmMain_Closing(object sender, FormClosingEventArgs e)
        {
            // btnStop is enabled exactly while the simulator runs, so it serves as the running
            // flag.
            if (btnStop.Enabled)
            {
                MessageBox.Show("Stop the simulator before closing the application!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
            else
            {
                // The joystick is disposed only on a close that is allowed to proceed.
                myJoystick.Dispose();
            }
        }

        #endregion

        #region keyboard input

        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are handled only when the Keyboard joystick type is selected; KeyPreview lets
            // the form see keys before the focused control.
            if (!flgEnableKeyboardKeys) return;
            float courseValue;
            switch (e.KeyCode)
            {
                case Keys.Right:
                    // Right turns the course by 0.5 degree; 359.5 + 0.5 = 360 wraps to 0.
                    courseValue = (float)numCourse.Value + 0.5f;
                    numCourse.Value = (decimal)(courseValue % 360);
                    break;
                case Keys.Left:
                    // 360 is added before subtracting so the modulo never sees a negative value: 0
                    // becomes 359.5, not -0.5.
                    courseValue = 360 + (float)numCourse.Value - 0.5f;
                    numCourse.Value = (decimal)(courseValue % 360);
                    break;
                case Keys.Up:
                    // Up, Down and Space reuse the joystick speed handlers, passing null sender
                    // and args, which those handlers do not read.
                    myJoystick_SpeedUp(null, null);
                    break;
                case Keys.Down:
                    myJoystick_SpeedDown(null, null);
                    break;
                case Keys.Space:
                    myJoystick_SpeedReset(null, null);
                    break;
            }
            // Set for every key while keyboard steering is on, so the focused control does not
            // also react.
            e.Handled = true;
        }

        #endregion

        #region combo boxes

        private void cmbJoystickType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The selected item is a Dictionary entry bound in initCombos; its Key is the
                // joystick type.
                myJoystick.Type = ((KeyValuePair<JoystickType, string>)cmbJoystickType.SelectedItem).Key;
            }
            catch (System.IO.IOException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Read after the try, so the flags follow whatever type the joystick ended up with,
            // even if the change threw.
            flgEnableKeyboardKeys = myJoystick.Type == JoystickType.Keyboard;
            cmbJoystickSensitivity.Enabled = myJoystick.Type == JoystickType.KonigGameWheel11;
        }
        #endregion

        #region numeric controls

        private void numSpeed_ValueChanged(object sender, EventArgs e)
        {
            // The control is in km/h and Speed in m/s: 36 km/h / 3.6 = 10 m/s.
            Speed = ((float)numSpeed.Value) / 3.6f;
        }

        private void trbAcceleration_Scroll(object sender, EventArgs e)
        {
            // The trackbar holds hundredths of m/s², so its ±150 range gives ±1.50 m/s².
            Acceleration = (float)trbAcceleration.Value / 100.0f;
            lblAcceleration.Text = String.Format("{0:F2} m/s²", Acceleration);
        }

        private void lblAcceleration_Click(object sender, EventArgs e)
        {
            // Clicking the label zeroes acceleration; the Scroll handler is called by hand because
            // setting Value in code does not raise Scroll.
            trbAcceleration.Value = 0;
            trbAcceleration_Scroll(null, null);
        }

        private void numCourse_ValueChanged(object sender, EventArgs e)
        {
            // The course control is in degrees and Yaw in radians.
            Yaw = (float)((float)numCourse.Value * (Math.PI / 180.0));
        }

        private void trbSteerAngle_Scroll(object sender, EventArgs e)
        {
            // Trackbar tenths of a degree become radians: 150 → 15° → 0.2618 rad. The SteerAngle
            // setter may limit the change, so the label shows the value actually applied.
            SteerAngle = (float)((Math.PI / 180.0) * trbSteerAngle.Value / 10.0);
            lblSteerAngle.Text = string.Format("{0:F1} °", SteerAngle * 57.29577951308232);
            // Moving the slider during auto-steer is reported to the guidance system as a manual
            // override through the SIM sentence.
            if (AutoSteer) flgManualOverride = true;
        }

        private void lblSteerAngle_Click(object sender, EventArgs e)
        {
            trbSteerAngle.Value = 0;
            trbSteerAngle_Scroll(null, null);
            // Overwrites the label with 0 even if the rate limit has not yet brought SteerAngle to
            // 0.
            lblSteerAngle.Text = String.Format("{0:F1} °", 0);
        }

        private void numMaxSteerRate_ValueChanged(object sender, EventArgs e)
        {
            // Degrees per second become radians per second: 30 → 0.5236 rad/s.
            MaxSteerAngleRate = (float)numMaxSteerRate.Value * DEG2RAD;
        }

        private void cmbGpsUpdateRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The divisor counts 100 ms ticks: "1 Hz" (index 0) sends every 10 ticks, "5 Hz" every
            // 2, "10 Hz" every tick.
            switch (cmbGpsUpdateRate.SelectedIndex)
            {
                case 0: gpsUpdateRate = 10; break;
                case 1: gpsUpdateRate = 2; break;
                case 2: gpsUpdateRate = 1; break;
            }
        }

        private void cmbGpsMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the mode list to the GGA fix-quality digit, so the digit does not follow list
            // order: SBAS gives 9, RTK-Float 5, RTK-Fixed 4.
            switch (cmbGpsMode.SelectedIndex)
            {
                case 0: gpsMode = 0; break;
                case 1: gpsMode = 1; break;
                case 2: gpsMode = 2; break;
                case 3: gpsMode = 9; break;
                case 4: gpsMode = 5; break;
                case 5: gpsMode = 4; break;
                case 6: gpsMode = 6; break;
            }
        }

        #endregion

        #region button click

        private void btnStart_Click(object sender, EventArgs e)
        {
            // An empty port list leaves cmbPort.Text empty, so start is refused instead of opening
            // a nameless port.
            if (String.IsNullOrEmpty(cmbPort.Text))
            {
                MessageBox.Show("Select a valid serial port!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Each start resets the reference point and tangent plane and puts the vehicle
                // back at the plane's origin.
                gReferenceCoordinate = new Mivatix.Crs.Geodetic();
                gReferenceCoordinate.FromDegrees(latitude: 52.809985, longitude: 5.007065, height: 43.0);
                myCrs = new Mivatix.Crs.CoordinateConverter(Mivatix.Common.CoordinateType.WGS84);
                myCrs.UpdateTangentPlane(gReferenceCoordinate);
                cVehicleCoordinate = new Mivatix.Crs.Cartesian();

                // The baud rate text comes from a drop-down list of numeric strings, so int.Parse
                // receives one of those values.
                mySerialPort = new SerialPort(cmbPort.Text, int.Parse(cmbBaudrate.Text));
                mySerialPort.Open();

                // start new thread for receiving NMEA messages
                Thread mySerialPortReader = new Thread(new ThreadStart(readSerialPort));
                // Started after Open, because the reader loops only while the port is open.
                mySerialPortReader.Start();

                // Sentence time stamps are this UTC start time plus activeTime, the simulated
                // milliseconds, not the live clock.
                startTime = DateTime.UtcNow;
                activeTime = 0;

                // start new timer for Nmea input/output
                AutoResetEvent MyTimerEvent = new AutoResetEvent(false);
                // Due time 0 runs the first update at once, then every INTERVAL ms on a
                // thread-pool thread.
                TimerCallback updateCallback = new TimerCallback(updateSimulator);
                mySimulatorTimer = new System.Threading.Timer(
                    updateCallback,
                    MyTimerEvent,
                    0,
                    INTERVAL);
                // Swapping the buttons also sets the running flag that frmMain_Closing checks.
                btnStart.Enabled = false;
                btnStop.Enabled = true;
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // The timer is disposed before the port is closed. A callback already running can
            // still reach writeToSerialPort, which checks IsOpen under the same lock.
            mySimulatorTimer.Dispose();
            lock (mySerialPort) mySerialPort.Close();
            btnStart.Enabled = true;
            btnStop.Enabled = false;
        }

        #endregion

        #region joystick event

        private void myJoystick_SpeedReset(object sender, EventArgs e)
        {
            // Joystick events may come from another thread; the handler re-enters itself on the UI
            // thread through a synchronous Invoke.
            if (numSpeed.InvokeRequired)
            {
                EventHandler reset = new EventHandler(myJoystick_SpeedReset);
                this.Invoke(reset, new object[] { sender, e });
            }
            else
            {
                numSpeed.Value = 0;
            }
        }

        private void myJoystick_SpeedDown(object sender, EventArgs e)
        {
            if (numSpeed.InvokeRequired)
            {
                EventHandler slowdown = new EventHandler(myJoystick_SpeedDown);
                this.Invoke(slowdown, new object[] { sender, e });
            }
            else
            {
                // Each press changes speed by 0.1 km/h, held at -MAXSPEED; the Value change then
                // updates Speed through numSpeed_ValueChanged.
                float set = (float)numSpeed.Value - 0.1f;
                numSpeed.Value = (decimal)Math.Max(set, -MAXSPEED);
            }
        }

        private void myJoystick_SpeedUp(object sender, EventArgs e)
        {
            if (numSpeed.InvokeRequired)
            {
                EventHandler accelerate = new EventHandler(myJoystick_SpeedUp);
                this.Invoke(accelerate, new object[] { sender, e });
            }
            else
            {
                // Mirror of SpeedDown, held at +MAXSPEED km/h.
                float set = (float)numSpeed.Value + 0.1f;
                numSpeed.Value = (decimal)Math.Min(set, +MAXSPEED);
            }
        }

        private void myJoystick_ButtonPressed(object sender, EventArgs e)
        {
            if (lblButtonId.InvokeRequired)
            {
                EventHandler pressButton = new EventHandler(myJoystick_ButtonPressed);
                this.Invoke(pressButton, new object[] { sender, e });
            }
            else
            {
                // The sender argument carries the pressed button number as a boxed int.
                lblButtonId.Text = String.Format("{0}", (int)sender);
            }
        }

        private void cmbJoystickSensitivity_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbJoystickSensitivity.SelectedIndex)
            {
                // Index 0 ("Low") gives the largest value and index 2 ("High") the smallest.
                case 0: myJoystick.Sensitivity = 0.08f; break;
                case 1: myJoystick.Sensitivity = 0.04f; break;
                case 2: myJoystick.Sensitivity = 0.02f; break;
            }
        }

        #endregion

        #region background worker

        private void swUpdate_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // Downloads a version list as XML; any network or parse failure falls to the catch
                // and only writes to the console.
                var swXmlRequest = new System.Net.WebClient().OpenRead("http://downloads.vendor.example/software_versions.xml");

                var swXmlStreamReader = new System.IO.StreamReader(swXmlRequest);
                var swXmlDoc = new System.Xml.XmlDocument();
                swXmlDoc.XmlResolver = null;
                swXmlDoc.Load(swXmlStreamReader);
                // Takes the software entry whose id attribute is 12; if none exists, nothing is
                // set.
                var node = swXmlDoc.SelectSingleNode("versions/software[@id='12']");

                if (node != null)
                {
                    var versionNode = node.SelectSingleNode("version");
                    var pathNode = node.SelectSingleNode("path");

                    string path = pathNode.InnerText;
                    Version swVersionSw = new Version(versionNode.InnerText);
                    Version swVersionIn = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

                    // The three tests together mean "remote version is newer", compared by Major,
                    // then Minor, then Build; Revision is ignored.
                    if (swVersionSw.Major > swVersionIn.Major)
                    {
                        downloadPath = path;
                    }
                    if ((swVersionSw.Major == swVersionIn.Major) && (swVersionSw.Minor > swVersionIn.Minor))
                    {
                        downloadPath = path;
                    }
                    if ((swVersionSw.Major == swVersionIn.Major) && (swVersionSw.Minor == swVersionIn.Minor) && (swVersionSw.Build > swVersionIn.Build))
                    {
                        downloadPath = path;
                    }

                    // Recorded whether or not the version is newer; the dialog is shown only when
                    // downloadPath was set.
                    downloadVersion = versionNode.InnerText;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error validating software version: " + ex.Message);
            }
        }

        private void swUpdate_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (!String.IsNullOrEmpty(downloadPath))
            {
                var formUpdate = new frmUpdate(downloadPath, downloadVersion);
                formUpdate.ShowDialog();
            }
        }

        #endregion

        #region helper stuff

        /// <summary>
        /// initialize the combo boxes with communication settings
        /// </summary>
        private void initCombos()
        {
            string[] PortNames = SerialPort.GetPortNames();
            // Sorting is ordinal on the names, so COM10 sorts before COM2.
            Array.Sort(PortNames);

            // Populate combo boxes, searching for COM11 which was the default communication port
            cmbPort.BeginUpdate();
            int PortIndex = -1;
            foreach (string PortName in PortNames)
            {
                cmbPort.Items.Add(PortName);
                if (PortName.Equals("COM11")) PortIndex = cmbPort.Items.Count - 1;
            }
            cmbPort.EndUpdate();
            if (cmbPort.Items.Count != 0)
            {
                // COM11 is preferred if present; otherwise the first port is selected.
                cmbPort.SelectedIndex = PortIndex != -1 ? PortIndex : 0;
            }

            // GPS mode
            cmbGpsMode.BeginUpdate();
            cmbGpsMode.Items.Add("NoPVT");
            cmbGpsMode.Items.Add("StandAlone");
            cmbGpsMode.Items.Add("DGPS");
            cmbGpsMode.Items.Add("SBAS");
            cmbGpsMode.Items.Add("RTK-Float");
            cmbGpsMode.Items.Add("RTK-Fixed");
            cmbGpsMode.Items.Add("Dead Reckoning");
            cmbGpsMode.EndUpdate();
            // Index 5 is "RTK-Fixed", which the handler maps to fix quality 4.
            cmbGpsMode.SelectedIndex = 5;

            // GPS update rate
            cmbGpsUpdateRate.BeginUpdate();
            cmbGpsUpdateRate.Items.Add("1 Hz");
            cmbGpsUpdateRate.Items.Add("5 Hz");
            cmbGpsUpdateRate.Items.Add("10 Hz");
            cmbGpsUpdateRate.EndUpdate();
            // Index 2 is "10 Hz", i.e. gpsUpdateRate 1.
            cmbGpsUpdateRate.SelectedIndex = 2;

            cmbJoystickSensitivity.BeginUpdate();
            cmbJoystickSensitivity.Items.Add("Low");
            cmbJoystickSensitivity.Items.Add("Medium");
            cmbJoystickSensitivity.Items.Add("High");
            cmbJoystickSensitivity.EndUpdate();
            cmbJoystickSensitivity.SelectedIndex = 1;

            Dictionary<JoystickType, string> joystickItems = new Dictionary<JoystickType, string>();
            joystickItems.Add(JoystickType.None,                "None");
            joystickItems.Add(JoystickType.Keyboard,            "Keyboard");
            joystickItems.Add(JoystickType.ApemHF,              "APEM HF Joystick");
            joystickItems.Add(JoystickType.KonigGameWheel11,    "König Game Wheel 11");
            joystickItems.Add(JoystickType.TrustmasterFerrariGT,"Trustmaster Ferrari GT");
            joystickItems.Add(JoystickType.Xbox360,             "Xbox 360 Controller");
            joystickItems.Add(JoystickType.RavenSteeringWheel,  "Raven Demo Setup");
            
            // Binding to the dictionary selects its first entry, None, which sets myJoystick.Type
            // through cmbJoystickType_SelectedIndexChanged.
            var source = new BindingSource(joystickItems, null);
            cmbJoystickType.DataSource = source;
            cmbJoystickType.ValueMember = "Key";
            cmbJoystickType.DisplayMember = "Value";

            // communication settings
            cmbBaudrate.BeginUpdate();
            cmbBaudrate.Items.Add("115200");
            cmbBaudrate.Items.Add("57600"); 
            cmbBaudrate.Items.Add("38400");
            cmbBaudrate.Items.Add("19200");
            cmbBaudrate.Items.Add("9600");
            cmbBaudrate.EndUpdate();
            cmbBaudrate.SelectedIndex = 0;
        }

        #endregion

        #region from NmeaSimulator.cs

        delegate void SetNumValueCallback(NumericUpDown numControl, float value);
        delegate void SetScrollValueCallback(TrackBar trbControl, int value);
        delegate void SetTextCallback(Label lblControl, string value);

        /// <summary>
        /// set value of a numeric up/down control in a thread safe way
        /// </summary>
        private static void setNumValue(NumericUpDown numControl, float value)
        {
            // These helpers touch controls directly; they are passed to Invoke from the timer
            // thread so they run on the UI thread.
            numControl.Value = (decimal)value;
        }

        /// <summary>
        /// set value of a track bar control in a thread safe way
        /// </summary>
        private static void setScrollValue(TrackBar trbControl, int value)
        {
            trbControl.Value = value;
        }

        /// <summary>
        /// set text on a label control in a thread safe way
        /// </summary>
        private static void setTextValue(Label lblControl, string value)
        {
            lblControl.Text = value;
        }

        /// <summary>
        /// update function
        /// </summary>
        /// <param name="state"></param>
        private void updateSimulator(object state)
        {
            // Order matters: heading uses the new Speed, and position uses the new Yaw, YawRate
            // and SteerAngle.
            updateSpeed();
            updateHeading();
            updatePosition();

            // if we are simulating an autosteering system, then the guidance system should recieve NMEA messages for GPS with a 10 Hz rate
            if (tickCounter % gpsUpdateRate == 0)
                writeToSerialPort(buildGGA());

            // GGA, VTG and ZDA share one cadence, so they always go out together in the same tick.
            if (tickCounter % gpsUpdateRate == 0)
                writeToSerialPort(buildVTG());

            if (tickCounter % gpsUpdateRate == 0)
                writeToSerialPort(buildZDA());

            // GSV goes every 50 ticks, i.e. every 5 s.
            if (tickCounter % 50 == 0)
                writeToSerialPort(buildGSV());

            // Sends at most one SIM sentence per tick for an override flagged since the last tick.
            if (flgManualOverride)
                writeToSerialPort(buildSIM1());
            flgManualOverride = false;

            tickCounter++;
            // Wrapping at 100 keeps every cadence even, because 1, 2, 10 and 50 all divide 100.
            if (tickCounter == INTERVAL) tickCounter = 0;

            // Adds exactly one period per tick, so time stamps advance 100 ms per callback however
            // late the timer fires.
            activeTime += INTERVAL;
        }

        /// <summary>
        /// check and enforce boundary conditions, update GUI controls
        /// </summary>
        private void updateSpeed()
        {
            // One tick of integration: 1.5 m/s² adds 0.15 m/s each 100 ms.
            Speed += Acceleration * 0.1f;

            // The limit is 25 km/h = 6.944 m/s in either direction. Reaching it also zeroes
            // acceleration, and the trackbar is then set back to 0.
            if (Speed < -MAXSPEED * 1000f / 3600) { Speed = -MAXSPEED * 1000f / 3600; Acceleration = 0; }
            if (Speed > +MAXSPEED * 1000f / 3600) { Speed = +MAXSPEED * 1000f / 3600; Acceleration = 0; }

            if (numSpeed.InvokeRequired)
            {
                SetNumValueCallback setValue = new SetNumValueCallback(setNumValue);
                // Writing numSpeed fires numSpeed_ValueChanged on the UI thread, which sets Speed
                // again from the control's value.
                this.Invoke(setValue, new object[] { numSpeed, Speed * 3.6f});
            }
            else
            {
                setNumValue(numSpeed, Speed * 3.6f);
            }

            if (trbAcceleration.InvokeRequired)
            {
                SetScrollValueCallback setValue = new SetScrollValueCallback(setScrollValue);
                this.Invoke(setValue, new object[] { trbAcceleration, (int)(Acceleration * 100) });
            }
            else
            {
                setScrollValue(trbAcceleration, (int)(Acceleration * 100));
            }
        }

        /// <summary>
        /// check and enforce boundary conditions, update GUI controls
        /// </summary>
        private void updateHeading()
        {
            // depending on the joystick setting set steer angle
            if ((myJoystick.Type != JoystickType.None) && (myJoystick.Type != JoystickType.Keyboard))
            {
                // The joystick reports ±100 percent of STEERRANGE: 50 gives 15° = 0.2618 rad.
                float steerAngle = (float)(STEERRANGE * Math.PI / 180.0 * myJoystick.SteerAngle / 100.0);
                // With auto-steer on, any joystick movement away from idle counts as a manual
                // override and the joystick angle is not applied.
                flgManualOverride = AutoSteer && !myJoystick.Idle;
                if (!AutoSteer)
                {
                    SteerAngle = steerAngle;
                    SetScrollValueCallback setValue = new SetScrollValueCallback(setScrollValue);
                    this.Invoke(setValue, new object[] { trbSteerAngle, (int)(SteerAngle * 57.29577951308232 * 10) });

                    SetTextCallback setValue2 = new SetTextCallback(setTextValue);
                    this.Invoke(setValue2, new object[] { lblSteerAngle, string.Format("{0:F1} °", SteerAngle * 57.29577951308232) });
                }
            }
            if (AutoSteer)
            {
                // In auto-steer, the guidance signal (±100 %) drives the wheel through the
                // rate-limited setter and overrides any joystick or slider input.
                SteerAngle = (float)(STEERRANGE * Math.PI / 180.0 * ObroRixSteeringSignal / 100.0);

                SetScrollValueCallback setValue = new SetScrollValueCallback(setScrollValue);
                this.Invoke(setValue, new object[] { trbSteerAngle, (int)(SteerAngle * 57.29577951308232 * 10) });

                SetTextCallback setValue2 = new SetTextCallback(setTextValue);
                this.Invoke(setValue2, new object[] { lblSteerAngle, string.Format("{0:F1} °", SteerAngle * 57.29577951308232) });
            }
            // Bicycle model: yaw rate = v / wheelbase · tan(steer). At 5 m/s and 15°: 5 / 3 ·
            // 0.2679 = 0.447 rad/s ≈ 25.6°/s.
            YawRate = (float)(Speed / WHEELBASE * Math.Tan(SteerAngle));
            Yaw += YawRate * 0.1f;

            // Keeps Yaw inside 0..2π when one tick crosses north in either direction.
            if (Yaw < 0) Yaw = (2 * 3.14159265358979f) + Yaw;
            if (Yaw > 2*Math.PI) Yaw -= (2 * 3.14159265358979f);

            SetNumValueCallback setHeading = new SetNumValueCallback(setNumValue);
            // Writing numCourse fires numCourse_ValueChanged on the UI thread, which sets Yaw
            // again from the degree value.
            this.Invoke(setHeading, new object[] { numCourse, (float)(Yaw * 57.29577951308232) });

            SetTextCallback setRate = new SetTextCallback(setTextValue);
            this.Invoke(setRate, new object[] { lblYawRate, String.Format("{0:F1} °/s", YawRate * 57.29577951308232) });
        }

        private void updatePosition()
        {
            // distance (s) between two sampled couples of points in the case of a wheel slip
            float distance;

            // if steer angle was 0 -> math error: division by zero
            if (Math.Abs(SteerAngle) < 0.01)
            {
                // Below 0.01 rad the path is treated as straight, so distance is simply speed ×
                // 0.1 s.
                distance = Speed * 0.1f;
            }
            // usual mobile robot kinetics
            else
            {
                float radius = (float)(WHEELBASE / Math.Tan(SteerAngle));
                // Chord of the arc turned in one tick: sqrt(2r²(1−cos Δψ)). With r = 3 / tan 15° =
                // 11.2 m and Δψ = 0.0447 rad the chord is ≈0.50 m, i.e. 5 m/s × 0.1 s. The sign of
                // Speed makes reversing move backwards.
                distance = Math.Sign(Speed) * (float)Math.Sqrt(2 * radius * radius * (1 - Math.Cos(YawRate * 0.1f)));
            }

            // new position in Cartesian coordinates
            double sinAz = Math.Sin(Yaw);
            // Yaw is measured from the Y axis toward X, so heading 0 moves along +Y and 90° along
            // +X.
            double cosAz = Math.Cos(Yaw);
            cVehicleCoordinate.X = cVehicleCoordinate.X + distance * sinAz;
            cVehicleCoordinate.Y = cVehicleCoordinate.Y + distance * cosAz;

            // current position of GPS antenna
            float antennaOffset = (float)numOffsetL.Value;
            // The antenna sits numOffsetL metres ahead of the vehicle reference point along the
            // current heading.
            cAntennaCoordinate.X = cVehicleCoordinate.X + antennaOffset * sinAz;
            cAntennaCoordinate.Y = cVehicleCoordinate.Y + antennaOffset * cosAz;
            if (Speed > 0.01)
            {
                // Random-walk step between -0.02 and +0.0196 m per tick, applied only while
                // driving forward faster than 0.01 m/s.
                heightOffset = heightOffset + (rndHeight.Next(0, 100) - 50f) / 2500f;
                cAntennaCoordinate.Z = 43.0 + heightOffset;
            }
            
        }

        /// <summary>
        /// read incoming messages from serial port
        /// </summary>
        private void readSerialPort()
        {
            // Closing the port in btnStop_Click makes ReadLine throw and IsOpen false, which ends
            // the loop and the thread.
            while (mySerialPort.IsOpen)
            {
                try
                {
                    // ReadLine blocks until a newline arrives. Exceptions from here or from
                    // parsing malformed sentences are caught below and only logged, so the thread
                    // keeps running.
                    string inSentence = mySerialPort.ReadLine();
                    if (!String.IsNullOrEmpty(inSentence))
                    {
                        // Only lines starting with '$' are treated as NMEA; anything else is
                        // dropped.
                        if (inSentence[0] == '$')
                        {
                            parseNmeaMessage(inSentence);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// split sentence at '*' and take string after '$'
        /// </summary>
        /// <param name="sentence"></param>
        private void parseNmeaMessage(string sentence)
        {
            string[] words = getWords(sentence);
            if (!validateNmeaMessage(sentence))
            {
                // Pre-increment then modulo keeps the count within 0..65535.
                crcErrors = (++crcErrors) % (UInt16.MaxValue + 1);
            }
            else
            {
                // The first comma-separated field includes the '$', so the match is against
                // "$GPSBG".
                switch (words[0])
                {
                    case "$GPSBG":
                        parseGPSBG(sentence); break;
                }
            }
        }

        /// <summary>
        /// parse proprietary messages from the guidance system
        /// </summary>
        /// <param name="sentence"></param>
        private void parseGPSBG(string sentence)
        {
            // The '*' and checksum are cut off first, so the last field does not carry them.
            sentence = sentence.Substring(0, sentence.IndexOf("*"));
            string[] words = getWords(sentence);
            // Field 1 selects the message kind. Kind 1 carries the steering percentage and
            // auto-steer state ('A' means on). Kind 3 carries a new reference point in radians.
            if (words[1] == "1")
            {
                // The signal is held to ±100 %, the trackbar's ±STEERRANGE.
                ObroRixSteeringSignal = Math.Max(-100, Math.Min(100, float.Parse(words[2], NmeaCultureInfo)));
                // A change of state here resets the joystick through the AutoSteer setter.
                AutoSteer = (words[3] == "A" ? true : false);
            }
            if (words[1] == "3")
            {
                double latitude = double.Parse(words[2], NmeaCultureInfo);
                double longitude = double.Parse(words[3], NmeaCultureInfo);
                double height = double.Parse(words[4], NmeaCultureInfo);

                gReferenceCoordinate.FromRadians(
                    latitude: latitude,
                    longitude: longitude,
                    height: height);
                myCrs.UpdateTangentPlane(gReferenceCoordinate);
                // After the reference moves, the vehicle restarts at the new plane's origin.
                cVehicleCoordinate = new Mivatix.Crs.Cartesian();
            }
        }

        /// <summary>
        /// validate CRC
        /// </summary>
        /// <param name="sentence"></param>
        /// <returns></returns>
        private static bool validateNmeaMessage(string sentence)
        {
            // Compares the two characters after '*' with the computed hex. Without '*' the
            // substring starts at '$', which never equals hex digits, so the sentence counts as a
            // CRC error.
            return (String.Compare(sentence.Substring(sentence.IndexOf("*") + 1, 2), getChecksum(sentence)) == 0);
        }

        /// <summary>
        /// get CRC
        /// </summary>
        /// <param name="sentence"></param>
        /// <returns></returns>
        private static string getChecksum(IEnumerable<char> sentence)
        {
            int checksum = 0;

            foreach (char c in sentence)
            {
                // NMEA checksum: XOR of every character between '$' and '*'. Characters above 0xFF
                // stop the sum.
                if (c == '$') continue;
                if (c == '*') break;
                if (Convert.ToUInt16(c) > 0xff) break;
                if (checksum == 0)
                {
                    // Starting from 0, assigning the first byte gives the same result as XOR, so
                    // both branches compute a plain XOR.
                    checksum = Convert.ToByte(c);
                }
                else
                {
                    checksum ^= Convert.ToByte(c);
                }
            }

            return String.Format("{0:X2}", checksum);
        }

        /// <summary>
        /// split sentence at ','
        /// </summary>
        /// <param name="sentence"></param>
        /// <returns></returns>
        private static string[] getWords(string sentence)
        {
            // Empty fields stay as empty strings, so field positions are kept.
            return sentence.Split(new char[] { ',' });
        }

        /// <summary>
        /// build GPGGA sentence
        /// </summary>
        /// <returns></returns>
        private string buildGGA()
        {
            // convert Cartesian back to Geodetic coordinates
            Mivatix.Crs.Geodetic gAntennaCoordinate = myCrs.InverseTangentPlane(cAntennaCoordinate);

            // Fields that are not simulated (satellite count, HDOP, geoid separation, differential
            // data, station) are fixed text.
            string sGGA = "$GPGGA,";
            // time
            sGGA += startTime.AddMilliseconds(activeTime).ToString("HHmmss.f") + "0,";
            // latitude
            sGGA += lat2Nmea(gAntennaCoordinate.Latitude) + ",";
            // Hemisphere letters come from the converted coordinate, alongside the degree-minute
            // text from lat2Nmea.
            sGGA += gAntennaCoordinate.LatitudeHemisphere + ",";
            // longitude
            sGGA += lon2Nmea(gAntennaCoordinate.Longitude) + ",";
            sGGA += gAntennaCoordinate.LongitudeHemisphere + ",";
            // fix quality
            sGGA += gpsMode + ",";
            // number of satellites
            sGGA += "11,";
            // HDOP
            sGGA += "1.1,";
            // height
            sGGA += gAntennaCoordinate.Height.ToString("F3", NmeaCultureInfo) + ",M,";
            // geoidal separation
            sGGA += "43.0,M,";
            // differential data
            sGGA += "1.2,";
            // stn ID
            sGGA += "0001*";
            // checksum
            sGGA += buildChecksum(sGGA) + "\r\n";
            // Each builder ends with "*" plus a two-digit hex checksum and CRLF, ready for
            // writeToSerialPort.
            return sGGA;
        }

        /// <summary>
        /// build GPVTG sentence
        /// </summary>
        /// <returns></returns>
        private string buildVTG()
        {
            // course over ground true
            string sVTG = "$GPVTG,";
            // Yaw is converted to degrees (×180/π). The magnetic course below repeats the true
            // course.
            sVTG += String.Format(NmeaCultureInfo, "{0:000.0},T,", Yaw * 57.29577951308232);
            // course over ground magnetic
            sVTG += String.Format(NmeaCultureInfo, "{0:000.0},M,", Yaw * 57.29577951308232);
            // speed over ground in knots
            sVTG += String.Format(NmeaCultureInfo, "{0:000.0},N,", Speed * 1.9438);
            // speed over ground in km/h
            sVTG += String.Format(NmeaCultureInfo, "{0:000.0},K*", Speed * 3.6);
            // checksum
            sVTG += buildChecksum(sVTG) + "\r\n";
            return sVTG;
        }

        private string buildGSV()
        {
            // Three fixed GSV sentences (1, 2 and 3 of 3, 11 satellites), each with its own
            // checksum.
            string sGSV = "$GPGSV,3,1,11,03,03,111,64,04,15,270,78,06,01,010,32,13,06,292,55*";
            sGSV += buildChecksum(sGSV) + "\r\n";
            string sGSV2 = "$GPGSV,3,2,11,14,25,170,24,16,57,208,39,18,67,296,40,19,40,246,66*";
            sGSV2 += buildChecksum(sGSV2) + "\r\n";
            string sGSV3 = "$GPGSV,3,3,11,22,42,067,42,24,14,311,43,27,05,244,00,,,,*";
            sGSV3 += buildChecksum(sGSV3) + "\r\n";
            return sGSV + sGSV2 + sGSV3;
        }

        private string buildSIM1()
        {
            // Sent only when flgManualOverride is set, to tell the guidance system that steering
            // was taken over by hand.
            string sSIM1 = "$GPSIM,1*";
            sSIM1 += buildChecksum(sSIM1) + "\r\n";
            return sSIM1;
        }

        /// <summary>
        /// build ZDA sentence
        /// </summary>
        /// <returns></returns>
        private string buildZDA()
        {
            string sZDA = "$GPZDA,";
            // Uses the same simulated clock as GGA, so both report the same time in one tick.
            DateTime currentTime = startTime.AddMilliseconds(activeTime);
            // time
            sZDA += currentTime.ToString("HHmmss.f") + "0,";
            // day
            sZDA += currentTime.Day.ToString("00") + ",";
            // month
            sZDA += currentTime.Month.ToString("00") + ",";
            // year
            sZDA += currentTime.Year.ToString("0000") + ",";
            // time zone
            sZDA += "00,";
            // time zone
            sZDA += "00*";
            // checksum
            sZDA += buildChecksum(sZDA) + "\r\n";
            // The time-zone hour and minute fields are both 00.
            return sZDA;
        }

        private static string lat2Nmea(double latitude)
        {
            // Degrees become ddmm.mmmmmmmm: 12.25 → 12 degrees and 15 minutes → "1215.00000000".
            int deg = (int)Math.Floor(latitude);
            double min = (latitude - deg) * 60.0;
            return String.Format(NmeaCultureInfo, "{0:00}{1:00.00000000}", deg, min);
        }

        private static string lon2Nmea(double longitude)
        {
            int deg = (int)Math.Floor(longitude);
            double min = (longitude - deg) * 60.0;
            // Same as lat2Nmea, with a three-digit degree field.
            return String.Format(NmeaCultureInfo, "{0:000}{1:00.00000000}", deg, min);
        }

        /// <summary>
        /// get CRC
        /// </summary>
        /// <param name="sentence"></param>
        /// <returns></returns>
        private static string buildChecksum(string sentence)
        {
            Int32 checksum = 0;
            char[] message = sentence.ToCharArray();

            for (int i = 0; i < message.Length; i++)
            {
                if (message[i] == '$') continue;
                if (message[i] == '*') break;
                // XOR of every character between '$' and '*'; unlike getChecksum there is no stop
                // above 0xFF.
                checksum ^= message[i];
            }
            return String.Format("{0:X2}", checksum);
        }
        /// <summary>
        /// send message through serial port
        /// </summary>
        /// <param name="message"></param>
        private void writeToSerialPort(string message)
        {
            // Shares its lock with btnStop_Click, so a write never overlaps the close. If the port
            // is closed first, the message is dropped.
            lock (mySerialPort)
            {
                // Covers a timer callback still running after Stop has disposed the timer and
                // closed the port.
                if (!mySerialPort.IsOpen) return;
                mySerialPort.Write(message);
            }
        }

        private DateTime startTime;
        /// <summary>
        /// Simulated milliseconds since start, advanced 100 per tick.
        /// </summary>
        private UInt32 activeTime;

        /// <summary>
        /// instantaneous vehicle velocity in m/s
        /// </summary>
        private float speed;
        public float Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        /// <summary>
        /// acceleration value in m(s²)
        /// </summary>
        private float acceleration;
        public float Acceleration
        {
            get { return acceleration; }
            set { acceleration = value; }
        }

        /// <summary>
        /// yaw in rad
        /// </summary>
        private float yaw;
        public float Yaw
        {
            get { return yaw; }
            set { yaw = value; }
        }

        /// <summary>
        /// yaw rate in rad/s
        /// </summary>
        private float yawRate;
        public float YawRate
        {
            get { return yawRate; }
            set { yawRate = value; }
        }

        /// <summary>
        /// steer angle in rad
        /// </summary>
        public float SteerAngle
        {
            // Steer angle in radians, always within one rate-limited step of the previous value.
            get
            {
                return _steerAngle;
            }
            set
            {
                // sampling rate is 10 Hz, so 100 ms
                float maxSteerAngleInc = MaxSteerAngleRate * 100.0f / 1000.0f;
                float steerAngleDiff = value - _steerAngle;
                int sign = Math.Sign(steerAngleDiff);

                float newSteerAngle;
                // A larger request moves only one step toward it: asking for 10° from 0° gives 3°.
                // The target is reached over later calls if the caller keeps setting it.
                if (sign * steerAngleDiff > maxSteerAngleInc) // safety function for steer rate
                {
                    newSteerAngle = _steerAngle + sign * maxSteerAngleInc;
                }
                else
                {
                    newSteerAngle = value;
                }
                _steerAngle = newSteerAngle;
            }
        }

        private float maxSteerAngleRate;
        /// <summary>
        /// In radians per second; set from numMaxSteerRate. A value of 0 freezes the steer angle.
        /// </summary>
        public float MaxSteerAngleRate
        {
            get { return maxSteerAngleRate; }
            set { maxSteerAngleRate = value; }
        }

        public bool AutoSteer
        {
            get
            {
                return autoSteer;
            }
            // Private: only received guidance messages switch auto-steer.
            private set
            {
                if (value != autoSteer)
                {
                    // Any change of auto-steer state resets the joystick.
                    myJoystick.Reset();
                }
                autoSteer = value;
            }
        }

        private float guidanceSteeringSignal;
        /// <summary>
        /// Guidance steering demand in percent, held to -100..100 by parseGPSBG and scaled by
        /// STEERRANGE in updateHeading.
        /// </summary>
        public float ObroRixSteeringSignal
        {
            get { return guidanceSteeringSignal; }
            private set { guidanceSteeringSignal = value; }
        }
    }
        #endregion
}
