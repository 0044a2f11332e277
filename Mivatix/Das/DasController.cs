/*
 * Drives a data-acquisition board. Start creates the board object for the chosen BoardType and
 * initializes it. For some boards it also launches a 50 ms control thread and a 100 ms beeper
 * thread, which loop until Stop clears Running. The control loop feeds analog buffers to the two
 * INS units, updates the wheel unit and the optional disk ControlUnit, plays the LED, unlock and
 * side-shift bit sequences, and raises press, release and lock events. Timed outputs are queued as
 * integer bit patterns through Beeper, the DOut overloads and Unlock, and the threads consume them
 * one bit per tick. AD, ADRate, DOut(bool) and AOut return zero or do nothing while not Running.
 */
using System;
using System.Threading;
using System.IO;
using System.Reflection;

using Mivatix.Das;
using Mivatix.Dbg;
using Mivatix.Common;
using System.Diagnostics;

namespace Mivatix.Das
{
	public class DasController
	{
        /// <summary>
        /// Byte levels passed to DigitalOut for a set or cleared output; DOut(bool) and the
        /// sequence players map to these.
        /// </summary>
        private const byte ON  = 255;
		private const byte OFF =   0;

		public InsUnit MainINS;
		public InsUnit AuxINS;

		public ControlUnit WheelUnit;
		public ControlUnit DiskUnit;

		private bool _hasDiskSteering = false;

		/// <summary>
		/// Static, so these patterns are shared by every DasController instance. Each holds bits
		/// consumed one per tick: shifted right, then bit 0 drives the output, until the value
		/// reaches zero.
		/// </summary>
		private static   int _beepSequence = 0;
		private static   int _unlockSequence = 0;
		private static   int _ledSequence = 0;
		private static   int _ssSequence = 0;
		private static   int _sslrSequence = 0;
		/// <summary>
		/// Last non-zero reading per event channel; zero means no reading yet, so the first reading
		/// only seeds the edge detector.
		/// </summary>
		private float  _prevAnIn2Value = 0;
		private float  _prevAnIn3Value = 0;
		private float  _prevAnIn4Value = 0;
		private float  _prevAnIn6Value = 0;
		private float  _prevAnIn7Value = 0;
		/// <summary>
		/// Set when an unlock pattern finishes; cleared once the box reads locked again after the
		/// 1.5 s wait in UnlockControl.
		/// </summary>
		private bool _boxReleased = false;
		/// <summary>
		/// Conversion count seen by the last InsUpdate; an unchanged count means there are no new
		/// buffers.
		/// </summary>
		private int _prevADConversionCounter = 0;

		private DateTime _unlockTime;

		/// <summary>
		/// Last sequence accepted by Beeper, compared together with beeperStopwatch to drop
		/// repeats.
		/// </summary>
		private DO_SEQ prevBeepSeq;

		private bool traceEnabled = false;

		/// <summary>
		/// Goes through AD, so it reads 0 while not running.
		/// </summary>
		public float Vdc
		{
			get { return AD(AI.VDC); }
		}

		// True if the sensorbox is unlocking
		public bool IsUnLocking
		{
			get
			{
				// Nonzero while UnlockControl still has bits to play; a pattern written by Unlock
				// or DOut makes this true until the shifts reach zero.
				if (_unlockSequence == 0)
					return false;
				else
					return true;
			}
		}

        public bool IsLocked
        {
            get
            {
                // Reads the board directly, bypassing AD, so it does not check Running. Locked
                // when the status input is exactly 0 or above 4.5; any value in between, e.g. 2.0,
                // counts as unlocked.
                float val = myDasBoard.AnalogIn(AI.STATUS);
                if (val == 0)
                    return true;
                else if (val > 4.5f)
                    return true;
                else
                    return false;
            }
        }

		public bool HasDiskSteering
		{
			// Write-only; while false, ControlThread never updates DiskUnit.
			set
			{
				this._hasDiskSteering = value;
			}
		}

        /// <summary>
        /// Board implementation created in Start; members that call it directly need Start to have
        /// run first.
        /// </summary>
        IDAS myDasBoard;

        public event AnalogInEventHandler AnalogInPressed;
        public event AnalogInEventHandler AnalogInReleased;
        public event LockEventHandler     SensorboxLocked;

        /// <summary>
        /// Started in the constructor, so the first repeat check in Beeper measures from
        /// construction.
        /// </summary>
        private readonly Stopwatch beeperStopwatch;      // A stopwatch that will be used to ignore repeated beep sequences


		/// <summary>
		/// The DAS controller constructor.
		/// </summary>
		public DasController(BoardType board )
		{
            this.Board = board;

			// Both units hold this controller and read inputs and drive outputs through it.
			this.WheelUnit  = new ControlUnit(this);
			this.DiskUnit   = new ControlUnit(this);

            // InsUpdate feeds MainINS from GYRO and INCLINO, and AuxINS from EXT_SW2 and EXT_SW1.
            this.MainINS = new InsUnit(0);
            this.AuxINS  = new InsUnit(1);

            beeperStopwatch = new Stopwatch();
            beeperStopwatch.Start();

            if(traceEnabled)
            {
                debug = new EventTrace(Path.Combine(MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.Debug), "das.log"));
            }
		}

		public bool HasBeeper
		{
			get;
			set;
		}

	    public bool UseEventChannel2 
	    {
	        get ;
            set ;
	    }

	    public bool UseEventChannel3
	    {
	        get ;
            set ;
	    }

	    public bool UseEventChannel4
	    {
            get;
            set;
	    }

	    public bool UseEventChannel6 
	    {
            get;
            set;
	    }

	    public bool UseEventChannel7
	    {
            get;
            set;
	    }

		/// <summary>
		/// Starts the DAS.
		/// </summary>
		public void Start()
		{
			// Running stays false until Initialize succeeds, so a failed start leaves the guarded
			// reads returning zero.
			Running = false;

			try
			{
                // An unsupported value throws inside the try and is rewrapped by the catch below.
                switch( Board )
                {
                    case BoardType.Ax10410 : myDasBoard = new Ax10410();   break;
                    case BoardType.Hercules2: myDasBoard = new Hercules2();  break;
                    case BoardType.AccesIo  : myDasBoard = new AccesIo();    break;
                    case BoardType.CC_PILOT_XM: myDasBoard = new CCPilotXm(); break;
                    case BoardType.RS232_BeepBeep: myDasBoard = new BeepBeep(); break;
                    case BoardType.Viper4: myDasBoard = new Viper4(); break;
                    case BoardType.Christ: myDasBoard = new Christ(); break;
					case BoardType.ChristRevB: myDasBoard = new ChristRevB(); break;
                    case BoardType.Viper4Plus: myDasBoard = new Viper4Plus(); break;
                    default: throw new ArgumentException("DAS board not supported");
                }

				WriteDebugTrace("Initialize DAS board");
                myDasBoard.Initialize();
				this.Running = true;

				// Only these three boards get the polling control loop; on other boards this class
				// does not drive the INS, control units, LED, unlock, events or side shift.
				if (this.Board == BoardType.Ax10410 || this.Board == BoardType.Hercules2 ||
                    this.Board == BoardType.AccesIo )
				{
					Thread ControlThread = new Thread(new ThreadStart(this.ControlThread));
					ControlThread.Name = "DAS controller thread";
					ControlThread.IsBackground = true;
					ControlThread.Start();
				}
                // The beeper thread runs on every board except these four, including the three
                // control-loop boards.
                if( (this.Board != BoardType.CC_PILOT_XM) &&
                    (this.Board != BoardType.RS232_BeepBeep) &&
                    (this.Board != BoardType.Christ) &&
					(this.Board != BoardType.ChristRevB) )
				{
		            Thread BeeperThread = new Thread(new ThreadStart(this.BeeperThread));
		            BeeperThread.Name = "DAS beeper thread";
		            BeeperThread.IsBackground = true;
					BeeperThread.Start();
				}
			}
			catch (Exception e)
			{
				// Stops only a board that finished Initialize; the inner message is kept in the
				// new exception text.
				if (Running) Stop();
				throw new Exception("Couldn't start DAS." + Environment.NewLine + e.Message);
			}
		}
		

		/// <summary>
		/// Stops the DAS.
		/// </summary>
		public void Stop()
		{
			if (!Running) return;
			// Clearing Running first makes both thread loops exit at their next check, and makes
			// AD, DOut(bool) and AOut inert.
			Running = false;

			// The pause lets a running loop iteration finish before the beep output is cleared and
			// the board terminated.
			System.Threading.Thread.Sleep(100);


			// A direct board call, since DOut(bool) is already inert; forces the beeper off even
			// mid-pattern.
			myDasBoard.DigitalOut(DO.BEEP, 0);

			try
			{
				WriteDebugTrace("Terminate DAS board");
                myDasBoard.Terminate();
			}
			catch(Exception e)
			{
				throw new Exception("Couldn't stop DAS.\r\n" + e.Message);
			}

            // Closes the trace and turns tracing off, so later WriteDebugTrace calls do nothing.
            if (traceEnabled)
            {
                debug.Dispose();
                traceEnabled = false;
            }
		}


		/// <summary>
		/// Returns 0 when not running, so a stopped board cannot be told apart from a zero reading.
		/// </summary>
		public float  AD(AI Channel)
		{
            if (!Running) return 0;
            return myDasBoard.AnalogIn(Channel);
		}

		public float     ADRate(AI Channel)
		{
			if (!Running) return 0;
            return myDasBoard.AnalogInRate(Channel);
		}

		public float[]     ADBuffer(AI Channel)
		{
			// When not running, returns a buffer of ten zeros.
			if (!Running) return new float[10];
            return myDasBoard.AnalogInBuffer(Channel);
		}

        public DO_SEQ Beeper
        {
            set
            {
                
                // Requires HasBeeper; otherwise every sequence is dropped, on the BeepBeep board
                // too.
                if (!HasBeeper ) return;                                    // Do nothing if there is no bepper
                // A repeat of the same sequence within 5000 ms of the last accepted one is
                // dropped; a different sequence always passes and restarts the window. E.g. ALARM2
                // at 0 s plays, ALARM2 at 3 s is ignored, and ALARM2 at 6 s plays.
                if (this.prevBeepSeq == value && beeperStopwatch.ElapsedMilliseconds < 5000) return;     // Ignore new if the next one comes within 5 seconds

                this.beeperStopwatch.Reset();
                this.beeperStopwatch.Start();                                               // Restart the stop watch

                prevBeepSeq = value;
                WriteDebugTrace("New beeper sequence: " + value);       // Trace


                // Viper4 boards map the named alarms to their own bit patterns, played by
                // BeepControl; every other value falls back to the default pattern.
                if (Board == BoardType.Viper4 || Board == BoardType.Viper4Plus)
                {
                    switch (value)
                    {
                        case DO_SEQ.ALARM2:
                            _beepSequence = 0x493;
                            break;
                        case DO_SEQ.ALARM3:
                            _beepSequence = 0x13;
                            break;
                        case DO_SEQ.ALARM5:
                            _beepSequence = 0x1003;
                            break;
                        default:
                            _beepSequence = 0x3;
                            break;
                    }
                }
                else if (Board == BoardType.RS232_BeepBeep)
                {
                    // The BeepBeep board takes the enum value as its pattern; _beepSequence is
                    // left unchanged.
                    BeepBeep.SetBeepPattern((int)value);
                }
                else
                {
                    // Other boards use the enum value itself as the bit pattern.
                    _beepSequence = (int)value;
                }
            }

        }


		public String Version
		{
			get
			{
				// Major.minor.build of the executing assembly; the revision is dropped.
				Version ver = Assembly.GetExecutingAssembly().GetName().Version;
				return String.Format("{0}.{1}.{2}", ver.Major, ver.Minor, ver.Build );
			}
		}


		
		/// <summary>
		/// Writes to one of the DAS digital channels.
		/// </summary>
		/// <param name="Channel">Selected digital channel.</param>
		/// <param name="Pattern">Selected beep sequence.</param>
		public void DOut(DO Channel, DO_SEQ Pattern)
		{
			// On the BeepBeep board the pattern goes to the beeper whatever the channel, and
			// Running is not checked.
			if (Board == BoardType.RS232_BeepBeep)
			{
				BeepBeep.SetBeepPattern((int)Pattern);
				return;
			}

			// Channels other than BEEP, LED and UNLOCK are ignored; a pattern takes effect only
			// when the matching thread plays it.
			switch (Channel)
			{
				case DO.BEEP:
					_beepSequence = (int)Pattern;
					break;
				
				case DO.LED:
					_ledSequence = (int) Pattern;
					break;

				case DO.UNLOCK:
					_unlockSequence = (int) Pattern;
					break;
			}
		}


		public void DOut(DO Channel, bool Value)
		{
			// Immediate, unlike the sequence overloads; dropped silently when not running.
			if (!Running) return;
			
			myDasBoard.DigitalOut(Channel, Value ? ON : OFF );
		}

		public void DOut(DO Channel, int PulseLength)
		{
			// Turns a length in ms into a run of ones, one per 50 ms, capped at 31 so 2^length - 1
			// fits in an int. E.g. 500 ms gives 10 and 0x3FF; 40 ms gives 0 and nothing plays.
			// Because the first shift drops bit 0, 0x3FF plays nine ON ticks and then one OFF.
			int length = PulseLength/50;

			if (length > 31)
				length = 31;

			int Value = (int)( Math.Pow(2, length) -1 );

			if (Board == BoardType.RS232_BeepBeep)
			{
				BeepBeep.SetBeepPattern(Value);
				return;
			}

			// Unlike the DO_SEQ overload, this one also reaches the side-shift channels.
			switch (Channel)
			{
				case DO.BEEP:
					_beepSequence = Value;
					break;

				case DO.LED:
					_ledSequence = Value;
					break;

				case DO.UNLOCK:
					_unlockSequence = Value;
					break;

				case DO.SS:
					_ssSequence = Value;
					break;

				case DO.SSLEFT:
					_sslrSequence = Value;
					break;
			}

		}


		/// <summary>
		/// Dropped silently when not running.
		/// </summary>
		public void AOut(AO Channel, float Value)
		{
			if (!Running) return;
            myDasBoard.AnalogOut(Channel, Value);
		}


		public void PlaySound(WAV Wave)
		{
            // Not guarded by Running; calls the board directly.
            myDasBoard.PlaySound(Wave);
		}

		public void Unlock()
		{
			// Ten set bits: UnlockControl drives UNLOCK on for nine ticks, then off, then marks
			// the box released. ControlUnit.IsSteering calls this when its enable channel is
			// DO.UNLOCK.
			_unlockSequence = 0x3FF;
		}

		public void ConnectFcc()
		{
			// Acts only on Viper4; on every other board, Viper4Plus included, it does nothing.
			if (Board == BoardType.Viper4)
			{
				((Viper4)myDasBoard).Connect();
			}
		}

		public void DisconnectFcc()
		{
            if( Board == BoardType.Viper4)
            {
                ((Viper4)myDasBoard).Disconnect();
            }
		}


		/// <summary>
		/// The control thread. Reads the INS and sends message to the wheels and disk units.
		/// </summary>
		private void ControlThread()
		{
			// One pass every 50 ms plus the work time. An exception in any step is traced and
			// skips the rest of that pass, but the loop keeps running.
			while (Running)
			{
				try
				{
					InsUpdate();
					WheelUnit.Update();
					if (_hasDiskSteering)
						DiskUnit.Update();
					LedControl();
					UnlockControl();
					EventControl();
					SideShiftControl();
				}
				catch (Exception e)
				{
					WriteDebugTrace(string.Format("ControlThread() exception: {0}", e.Message));
				}

				Thread.Sleep(50);
			}
		}


		/// <summary>
		/// The beeper thread. This controls the beeper with a better possible accuracy.
		/// </summary>
		private void BeeperThread()
		{
			WriteDebugTrace("Start beeper thread");
			// Ticks every 100 ms, so beep patterns play at half the rate of the sequences in
			// ControlThread.
			while (Running)
			{
				try
				{
					BeepControl();
				}
				catch (Exception e)
				{
					WriteDebugTrace(string.Format("BeeperThread() exception: {0}", e.Message));
				}

				Thread.Sleep(100);
			}
			WriteDebugTrace("End of beeper thread");
		}


		private void InsUpdate()
		{
			// Passes on only new conversions, so each set of buffers reaches the INS units once.
			if (_prevADConversionCounter == myDasBoard.ADConversionCounter) return;
			_prevADConversionCounter = myDasBoard.ADConversionCounter;

			// With event channel 3 in use, EventControl treats the VDC input as a button, so a
			// constant buffer of ten 2.5 values replaces its readings as the third input.
			if (UseEventChannel3 )
			{

                float[] AnalogData_dummy;
                AnalogData_dummy = new float[10];
                for (int i = 0; i < 10; i++ )
                    AnalogData_dummy[i] = 2.5f;
				if (MainINS.Enabled) 
				{
					float[] AnalogData_AnIn0 = myDasBoard.AnalogInBuffer(AI.GYRO);
					float[] AnalogData_AnIn1 = myDasBoard.AnalogInBuffer(AI.INCLINO);

					// SampleTime is refreshed before each update from the board's current
					// conversion rate.
					MainINS.SampleTime = SampleTime;
					MainINS.Update(AnalogData_AnIn0, AnalogData_AnIn1, AnalogData_dummy);
				}

				if (AuxINS.Enabled)
				{
					float[] AnalogData_AnIn3 = myDasBoard.AnalogInBuffer(AI.EXT_SW2);
					float[] AnalogData_AnIn5 = myDasBoard.AnalogInBuffer(AI.EXT_SW1);
					
					AuxINS.SampleTime = SampleTime;
					AuxINS.Update(AnalogData_AnIn3, AnalogData_AnIn5, AnalogData_dummy);
				}
			}
			else
			{
				float[] AnalogData_AnIn2 = myDasBoard.AnalogInBuffer(AI.VDC);
				if (MainINS.Enabled) 
				{
					float[] AnalogData_AnIn0 = myDasBoard.AnalogInBuffer(AI.GYRO);
					float[] AnalogData_AnIn1 = myDasBoard.AnalogInBuffer(AI.INCLINO);

					MainINS.SampleTime = SampleTime;
					MainINS.Update(AnalogData_AnIn0, AnalogData_AnIn1, AnalogData_AnIn2);
				}

				if(AuxINS.Enabled)
				{
					float[] AnalogData_AnIn3 = myDasBoard.AnalogInBuffer(AI.EXT_SW2);
					float[] AnalogData_AnIn5 = myDasBoard.AnalogInBuffer(AI.EXT_SW1);
					
					AuxINS.SampleTime = SampleTime;
					AuxINS.Update(AnalogData_AnIn3, AnalogData_AnIn5, AnalogData_AnIn2);
				}
			}
			
		} // InsUpdate


		/// <summary>
		/// Controls the LED digital output.
		/// The LED flickering is controlled here manually
		/// </summary>
		private void LedControl()
		{
			// Uses the same shift-then-test playback as BeepControl; the tick that reaches zero
			// writes OFF, so the LED ends off.
			if (_ledSequence <= 0) return;

			_ledSequence = _ledSequence >> 1;

            if ((_ledSequence & 0x0001) == 0x0001)
			{
				myDasBoard.DigitalOut(DO.LED, ON);
			}
			else
			{
				myDasBoard.DigitalOut(DO.LED, OFF);
			}

		}


		private void EventControl()
		{
			// Each enabled channel is an edge detector with two bands: pressed when the reading
			// enters <=1.0 or >=4.0, released when it leaves. E.g. prev 2.5 then 0.8 fires
			// pressed, then 2.5 fires released; a jump straight from 0.8 to 4.5 fires both. A
			// reading of exactly 0 is ignored and leaves the previous value as it was. Handlers
			// run on the control thread.
			if (UseEventChannel2 == true) 
			{
				float val = AD(AI.WHEEL);

				if (val != 0) 
				{
					if (_prevAnIn2Value != 0) 
					{
						if (val <= 1.0 && _prevAnIn2Value > 1.0)
							if (AnalogInPressed != null) AnalogInPressed(this, AI.WHEEL, val);
						if (val >= 4.0 && _prevAnIn2Value < 4.0)
							if (AnalogInPressed != null) AnalogInPressed(this, AI.WHEEL, val);
						if (val > 1.0 && _prevAnIn2Value <= 1.0)
							if (AnalogInReleased != null) AnalogInReleased(this, AI.WHEEL, val);
						if (val < 4.0 && _prevAnIn2Value >= 4.0)
							if (AnalogInReleased != null) AnalogInReleased(this, AI.WHEEL, val);
					}
					
					_prevAnIn2Value = val;
				}
			}

			if (UseEventChannel3 == true) 
			{
				float val = AD(AI.VDC);

				if (val != 0) 
				{
					if (_prevAnIn3Value != 0) 
					{
						if (val <= 1.0 && _prevAnIn3Value > 1.0)
							if (AnalogInPressed != null) AnalogInPressed(this, AI.VDC, val);
						if (val >= 4.0 && _prevAnIn3Value < 4.0)
							if (AnalogInPressed != null) AnalogInPressed(this, AI.VDC, val);
						if (val > 1.0 && _prevAnIn3Value <= 1.0)
							if (AnalogInReleased != null) AnalogInReleased(this, AI.VDC, val);
						if (val < 4.0 && _prevAnIn3Value >= 4.0)
							if (AnalogInReleased != null) AnalogInReleased(this, AI.VDC, val);
					}
					
					_prevAnIn3Value = val;
				}
			}

			if (UseEventChannel4 == true) 
			{
                float val = AD(AI.SS_POS);

				if (val != 0) 
				{
					if (_prevAnIn4Value != 0) 
					{
						if (val <= 1.0 && _prevAnIn4Value > 1.0)
							if (AnalogInPressed != null) AnalogInPressed(this, AI.SS_POS, val);
						if (val >= 4.0 && _prevAnIn4Value < 4.0)
							if (AnalogInPressed != null) AnalogInPressed(this, AI.SS_POS, val);
						if (val > 1.0 && _prevAnIn4Value <= 1.0)
							if (AnalogInReleased != null) AnalogInReleased(this, AI.SS_POS, val);
						if (val < 4.0 && _prevAnIn4Value >= 4.0)
							if (AnalogInReleased != null) AnalogInReleased(this, AI.SS_POS, val);
					}
					
					_prevAnIn4Value = val;
				}
			}

			// Channels 6 and 7 read EXT_SW1 and EXT_SW2, which InsUpdate feeds to AuxINS, so they
			// act as buttons only while AuxINS is disabled.
			if (!AuxINS.Enabled)
			{
				if (UseEventChannel6 == true) 
				{
					float val = AD(AI.EXT_SW1);

					if (val != 0) 
					{
						if (_prevAnIn6Value != 0) 
						{
							if (val <= 1.0 && _prevAnIn6Value > 1.0)
								if (AnalogInPressed != null) AnalogInPressed(this, AI.EXT_SW1, val);
							if (val >= 4.0 && _prevAnIn6Value < 4.0)
								if (AnalogInPressed != null) AnalogInPressed(this, AI.EXT_SW1, val);
							if (val > 1.0 && _prevAnIn6Value <= 1.0)
								if (AnalogInReleased != null) AnalogInReleased(this, AI.EXT_SW1, val);
							if (val < 4.0 && _prevAnIn6Value >= 4.0)
								if (AnalogInReleased != null) AnalogInReleased(this, AI.EXT_SW1, val);
						}
					
						_prevAnIn6Value = val;
					}
				}

				if (UseEventChannel7 == true) 
				{
					float val = AD(AI.EXT_SW2);

					if (val != 0) 
					{
						if (_prevAnIn7Value != 0) 
						{
							if (val <= 1.0 && _prevAnIn7Value > 1.0)
								if (AnalogInPressed != null) AnalogInPressed(this, AI.EXT_SW2, val);
							if (val >= 4.0 && _prevAnIn7Value < 4.0)
								if (AnalogInPressed != null) AnalogInPressed(this, AI.EXT_SW2, val);
							if (val > 1.0 && _prevAnIn7Value <= 1.0)
								if (AnalogInReleased != null) AnalogInReleased(this, AI.EXT_SW2, val);
							if (val < 4.0 && _prevAnIn7Value >= 4.0)
								if (AnalogInReleased != null) AnalogInReleased(this, AI.EXT_SW2, val);
						}
					
						_prevAnIn7Value = val;
					}
				}
			}
		}


		/// <summary>
		/// Controls the BEEP digital output according to the given beeper sequence.
		/// The beeper flickering is controlled here manually
		/// </summary>
		private void BeepControl()
		{
            // Checked here too, so patterns written through DOut reach the beeper only when
            // HasBeeper is set.
            if (!HasBeeper)
                return;

            if (_beepSequence <= 0)
                return;

            // The shift comes before the test, so the pattern's bit 0 is never played. E.g. 0x3
            // gives ON for one 100 ms tick, then OFF, then stops.
            _beepSequence = _beepSequence >> 1;

            if ((_beepSequence & 0x0001) == 0x0001)
                myDasBoard.DigitalOut(DO.BEEP, ON);
            else
                myDasBoard.DigitalOut(DO.BEEP, OFF);


		}


		private void UnlockControl()
		{
			// While bits remain, plays the unlock pattern; the tick that reaches zero writes OFF
			// and starts the release timer.
			if (_unlockSequence > 0)
			{
				_unlockSequence = _unlockSequence >> 1;
                if ((_unlockSequence & 0x0001) == 0x0001)
					this.myDasBoard.DigitalOut(DO.UNLOCK, ON);
				else
					this.myDasBoard.DigitalOut(DO.UNLOCK, OFF);

				if(_unlockSequence == 0)
				{
					_boxReleased = true;
					_unlockTime = DateTime.Now;
				}
			}
			else
			{
				// We must check that the box has been released
				// It might take a little time before the sensor box is unlocked
				// Wait for 1.5 seconds after unlock signal
				if (this._boxReleased)
				{
					// Gives the box 1.5 s after the pulse before checking IsLocked. Until it reads
					// locked, the check repeats each tick, and SensorboxLocked fires once per
					// unlock.
					TimeSpan t = DateTime.Now.Subtract(_unlockTime);
					if (t.TotalSeconds > 1.5)
					{
						if (this._boxReleased && this.IsLocked)
						{
							this._boxReleased = false;
                            if (SensorboxLocked != null) SensorboxLocked(this);
						}
					}
				}
			}
		}


		/// <summary>
		/// Plays two independent patterns, SS and SSLEFT, with the same shift-then-test rule; they
		/// are set only through DOut(DO, int).
		/// </summary>
		private void SideShiftControl()
		{
			if (_ssSequence > 0)
			{
				_ssSequence = _ssSequence >> 1;
                if ((_ssSequence & 0x0001) == 0x0001)
					this.myDasBoard.DigitalOut(DO.SS, ON);
				else
					this.myDasBoard.DigitalOut(DO.SS, OFF);
			}

			if (_sslrSequence > 0)
			{
				_sslrSequence = _sslrSequence >> 1;
                if ((_sslrSequence & 0x0001) == 0x0001)
					this.myDasBoard.DigitalOut(DO.SSLEFT, ON);
				else
					this.myDasBoard.DigitalOut(DO.SSLEFT, OFF);
			}
		}


		/// <summary>
		/// Writes output to the debug terminal window.
		/// </summary>
		/// <param name="message">Trace message.</param>
		private void WriteDebugTrace(string message)
		{
            // Does nothing unless tracing was on when the constructor ran, since only then is
            // debug created.
            if( traceEnabled )
			debug.Write(message);
		}

		public TimeSpan Runtime 
        {
			// Not guarded by Running; needs Start to have created the board.
			get { return myDasBoard.Runtime; } 
		}

        private readonly EventTrace debug;
        public BoardType Board { get; private set; }


		/// <summary>
		/// Returns the DAS ADConversionRate.
		/// </summary>
	    public float  ADConversionRate
        {
	        get { return myDasBoard.ADConversionRate; }	        
	    }

	    /// <summary>
	    /// Returns the estimated sampletime for this DAS.
	    /// </summary>
	    public float SampleTime 
        {
            get 
            {
                // A zero rate falls back to 0.01 s; otherwise returns the period, e.g. 200
                // conversions per second gives 0.005 s.
                if (ADConversionRate == 0)
                    return 0.01f;
                else
                    return 1/ADConversionRate;
            }
        }


        public int Brightness
        {
            get
            {
                // Only four board types expose brightness; any other board reports 100.
                if (this.Board == BoardType.Viper4Plus)
                {
                    Viper4Plus vpp = (Viper4Plus)myDasBoard;
                    return vpp.Brightness;
                }
                if (this.Board == BoardType.Viper4)
                {
                    Viper4 vpp = (Viper4)myDasBoard;
                    return vpp.Brightness;
                }

                if (this.Board == BoardType.Christ)
                {
                    Christ c = (Christ)myDasBoard;
                    return c.Brightness;
                }

				if (this.Board == BoardType.ChristRevB)
				{
					ChristRevB c = (ChristRevB)myDasBoard;
					return c.Brightness;
				}

                return 100;
            }
            set
            {
                // Clamped to 0..100 so the byte cast keeps the value, e.g. 150 becomes 100 and -5
                // becomes 0. Other boards ignore the value.
                value = Math.Max(value, 0);
                value = Math.Min(value, 100);
                if (this.Board == BoardType.Viper4Plus)
                {
                    Viper4Plus vpp = (Viper4Plus)myDasBoard;
                    vpp.Brightness = (byte)value;
                }
                if (this.Board == BoardType.Viper4)
                {
                    Viper4 vpp = (Viper4)myDasBoard;
                    vpp.Brightness = (byte)value;
                }
                if (this.Board == BoardType.Christ)
                {
                    Christ c = (Christ)myDasBoard;
                    c.Brightness = (byte)value;
                }

				if (this.Board == BoardType.ChristRevB)
				{
					ChristRevB c = (ChristRevB)myDasBoard;
					c.Brightness = (byte)value;
				}
            }
        }

        public sbyte Volume
        {
            get
            {
                if( this.Board == BoardType.Viper4)
                {
                    Viper4 v4 = (Viper4)myDasBoard;
                    // If the board reports more than 127, unchecked makes the cast wrap to a
                    // negative number rather than throw in a checked context. Other boards report
                    // 100.
                    return unchecked((sbyte)v4.Volume);
                }
                if( this.Board == BoardType.Viper4Plus )
                {
                    Viper4Plus v4 = (Viper4Plus)myDasBoard;
                    return unchecked((sbyte)v4.Volume);
                }

                return 100;
            }
            set
            {
                // Clamping to 0..100 keeps the value non-negative, so the cast to byte keeps its
                // value. On boards other than Viper4 and Viper4Plus the getter reports 100 and the
                // setter does nothing.
                value = Math.Max(value, (sbyte)0);
                value = Math.Min(value, (sbyte)100);
                if( this.Board == BoardType.Viper4)
                {
                    Viper4 v4 = (Viper4)myDasBoard;
                    v4.Volume = (byte)value;
                }

                if( this.Board == BoardType.Viper4Plus )
                {
                    Viper4Plus v4 = (Viper4Plus)myDasBoard;
                    v4.Volume = (byte)value;
                }
            }
        }

        /// <summary>
        /// Gets the runstate of this DasController. True if running correctly, false otherwise.
        /// </summary>
        public bool Running
        {
            // Set true only after Initialize succeeds in Start, and false at the start of Start
            // and in Stop; both threads poll it to exit.
            get ;
            private set ;
        }
	}
}
