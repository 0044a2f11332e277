/*
 * Drives a radio modem over a serial port. It opens the port, switches the modem into command mode
 * by sending "+++" and waiting, then sends short framed requests and decodes the replies into
 * cached settings, temperature and signal strength. Outgoing frames go through Request. Incoming
 * bytes arrive on a background reader thread, which appends them to RxBuffer and hands them to
 * Parse; Parse sends each complete frame, by reply ID, to a msg* handler built on msgBase. A 200
 * ms timer, marshalled to the form given to the constructor, runs the waits for command mode,
 * programming and protocol change, and otherwise polls temperature and RSSI. Callers learn results
 * through the events and cached properties, not through return values.
 */
using System;
using System.Timers;
using System.ComponentModel;
using System.IO.Ports;
using System.Threading;

namespace Mivatix.Gps

{
    /// <summary>
    /// Owns the SerialPort and the timer it creates and releases both in Dispose. One instance
    /// serves one port at a time, and Connect reuses the same SerialPort object for later ports.
    /// </summary>
    public class PDLConfig : IDisposable
    {
        /// <summary>
        /// Timer period in milliseconds. The wait counters in requestTimer_Elapsed count ticks of
        /// this length, so a wait of 8 ticks lasts about 1.6 s.
        /// </summary>
        private const Double requestInterval = 200;
        /// <summary>
        /// Start byte of every frame in both directions. Parse only starts decoding at this value
        /// and skips any other byte.
        /// </summary>
        private const Byte SOH = 1;
        /// <summary>
        /// Created once in the constructor and never replaced. It stays stopped until CommandMode
        /// is set true, Program runs or RequestTimer is set.
        /// </summary>
        private readonly System.Timers.Timer requestTimer;
        /// <summary>
        /// Ticks counted since a protocol change was sent; set back to 0 when that wait ends.
        /// </summary>
        private int cntChangingProtocol;
        /// <summary>
        /// Total of received frames whose checksum did not match, counted in msgBase; never reset
        /// here.
        /// </summary>
        public int cntCheckSumError;
        /// <summary>
        /// Ticks since "+++" was sent; the CommandMode setter zeroes it when it starts the wait.
        /// </summary>
        private int cntCommandMode;
        /// <summary>
        /// Ticks since programming began; the timer zeroes it when the wait ends, so the next
        /// Program starts from 0.
        /// </summary>
        private int cntProgramming;
        /// <summary>
        /// Set by the Protocol setter; while it is true, the timer waits and then re-enters command
        /// mode.
        /// </summary>
        private bool isChangingProtocol;
        /// <summary>
        /// True only once the wait after "+++" has passed; every setter and query checks it before
        /// sending.
        /// </summary>
        private bool isCommandModeEnabled;
        /// <summary>
        /// True during the wait after "+++"; Request refuses to write anything while it is set.
        /// </summary>
        private bool isGoingIntoCommandMode;
        /// <summary>
        /// True from Program until the timer's wait ends; while set it blocks Reset and suppresses
        /// polling.
        /// </summary>
        private bool isProgramming;
        /// <summary>
        /// Running total of bytes read from the port since construction; Connect does not reset it.
        /// </summary>
        private int nBytesReceived;
        /// <summary>
        /// Bytes received but not yet consumed by Parse. After each Parse it holds only an
        /// incomplete trailing frame, or nothing.
        /// </summary>
        private Byte[] RxBuffer;
        private SerialPort serialConn;
        /// <summary>
        /// Last values the modem reported. The get properties return these cached fields, which
        /// keep their default values until the matching reply arrives.
        /// </summary>
        private PDLSettings Settings;
        /// <summary>
        /// Last RSSI in dBm as computed by msgGetRSSI; 0 until the first reply with a valid
        /// checksum.
        /// </summary>
        private int signalStrength;
        /// <summary>
        /// Last temperature in degrees C from msgGetTemp; 0 until the first reply with a valid
        /// checksum.
        /// </summary>
        private int temperature;
        public const int MINIMUM_FIELD_STRENGTH = -118;

        public const int MAXIMUM_FIELD_STRENGTH = -99;
        /// <summary>
        /// ID byte of the most recent frame that failed its checksum; overwritten on each failure.
        /// </summary>
        public byte checkSumErrorID;
        /// <summary>
        /// Incremented by the msg* handlers before the checksum is checked, so a frame that then
        /// fails still counts.
        /// </summary>
        public PDLMessageCounter MsgCounter;

        /// <summary>
        /// ID byte of the most recent frame that Parse could not dispatch.
        /// </summary>
        public byte unknownMessageID;

        /// <summary>
        /// The timer is set up but not started. RSSI polling is on by default but only takes effect
        /// once command mode is reached.
        /// </summary>
        public PDLConfig(ISynchronizeInvoke form)
        {
            // Starts empty rather than null so that the reader and Parse can read its Length
            // before any byte arrives.
            RxBuffer = new byte[0];

            requestTimer = new System.Timers.Timer();
            // Elapsed is marshalled onto the thread of the given object, so all timer work,
            // including its Request writes and CommandModeChanged, runs on the form's thread.
            requestTimer.SynchronizingObject = form;
            requestTimer.Elapsed += requestTimer_Elapsed;
            requestTimer.Interval = requestInterval;

            nBytesReceived = 0;
            AutoRequestRSSI = true;
        }

        /// <summary>
        /// Releases the timer and the port without sending a reset or raising status events. Unlike
        /// Disconnect, it does not leave command mode first.
        /// </summary>
        public void Dispose()
        {
            if (requestTimer != null)
                requestTimer.Dispose();
            if (serialConn != null)
                serialConn.Dispose();
        }

        /// <summary>
        /// Raised after every read from the port, on the thread that ran the reader, not through
        /// the form that the timer uses.
        /// </summary>
        public event DataReceiveHandler DataReceived;
        /// <summary>
        /// Raised once for each settings reply with a valid checksum, including replies carrying
        /// codes that have no mapping.
        /// </summary>
        public event SettingsReceiveHandler SettingsReceived;
        /// <summary>
        /// Raised before checkSumErrorID and cntCheckSumError are updated, so handlers still see
        /// the values from the previous failure.
        /// </summary>
        public event CheckSumErrorHandler CheckSumError;
        /// <summary>
        /// Carries all progress and error text. It is raised from whichever thread did the work:
        /// the caller's, the form's for timer work, or the reader's for errors reported in replies.
        /// </summary>
        public event StatusMessageHandler StatusMessageReceived;
        /// <summary>
        /// Raised with true when the command-mode wait ends and with false from Reset.
        /// </summary>
        public event CommandModeChangeHandler CommandModeChanged;

        /// <summary>
        /// Opens the named port with 8 data bits, no parity, one stop bit and no handshake. A
        /// second call first closes the current port through Disconnect, which may send a warm
        /// reset if command mode is on. IOException and UnauthorizedAccessException while opening
        /// are reported through StatusMessageReceived instead of being thrown; any other exception
        /// from SerialPort reaches the caller.
        /// </summary>
        public void Connect(string port, int baudrate)
        {
            // The handler is attached only when the SerialPort is first created, so reconnecting
            // does not attach it twice.
            if (serialConn == null)
            {
                serialConn = new SerialPort();
                serialConn.DataReceived += serialConn_DataReceived;
            }
            else
            {
                Disconnect();
            }
            // Command mode is cleared on every Connect, so it must be requested again after each
            // one.
            isCommandModeEnabled = false;

            serialConn.PortName = port;
            serialConn.BaudRate = baudrate;
            serialConn.Parity = System.IO.Ports.Parity.None;
            serialConn.DataBits = 8;
            serialConn.StopBits = StopBits.One;
            serialConn.Handshake = Handshake.None;
            try
            {
                serialConn.Open();
                // Each successful open starts one background reader thread. It calls the handler
                // in a loop until the port closes, with the handler's 50 ms sleep setting the
                // pace, and it does not keep the process alive.
                new System.Threading.Thread(() => { while (serialConn.IsOpen) serialConn_DataReceived(serialConn, EventArgs.Empty); }) { IsBackground = true }.Start(); // Mono never raises DataReceived
                if (StatusMessageReceived != null)
                    StatusMessageReceived("COM opened");
            }
            catch (System.IO.IOException e)
            {
                if (StatusMessageReceived != null)
                    StatusMessageReceived("PDL connection error: " + e.Message);
            }
            catch (UnauthorizedAccessException eAccess)
            {
                if (StatusMessageReceived != null)
                    StatusMessageReceived("PDL connection error: " + eAccess.Message);
            }
        }

        /// <summary>
        /// Leaves command mode before closing, because CommandMode = false sends a warm reset
        /// through Request, and Request can only write while the port is open. Does nothing if no
        /// port was ever created or the port is already closed; the SerialPort object is kept for
        /// the next Connect.
        /// </summary>
        public void Disconnect()
        {
            if (serialConn == null)
                return;

            if (serialConn.IsOpen)
            {
                // Must come before Close. Once the port is closed, IsConnected is false and the
                // setter would only clear the flag without telling the modem.
                CommandMode = false;

                serialConn.Close();
                if (StatusMessageReceived != null)
                    StatusMessageReceived("COM closed");
            }
        }

        /// <summary>
        /// Same result as IsConnected; false before the first Connect.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                if (serialConn != null)
                    return serialConn.IsOpen;
                else
                    return false;
            }
        }

        /// <summary>
        /// Sends one RSSI query and silently does nothing outside command mode. The reply, ID 210,
        /// is decoded later by msgGetRSSI into SignalStrength.
        /// </summary>
        public void RequestRSSI()
        {
            if (isCommandModeEnabled)
            {
                // Precomputed checksum: 0xFF minus 0x52 is 0xAD.
                Byte[] req = { SOH, 0x52, 0xAD }; //request RSSI
                Request(req);
            }
        }

        /// <summary>
        /// Sends ten queries back to back without waiting for answers. Each reply later arrives
        /// through Parse, updates one field of Settings and raises SettingsReceived, so that event
        /// fires once per reply, not once for the whole set. Each reply ID is the query ID with its
        /// top bit set; for example, 0x02 comes back as 130 (0x82).
        /// </summary>
        public void RequestAllSettings()
        {
            if (isCommandModeEnabled)
            {
                // Every fixed query here carries 0xFF minus its ID as its checksum; for example,
                // 0x02 gives 0xFD.
                Byte[] req = { SOH, 0x02, 0xFD }; //request baudrate
                Request(req);

                req = new Byte[3]{ SOH, 0x04, 0xFB }; //request channel
                Request(req);

                req = new Byte[3] { SOH, 0x0A, 0xF5 }; //request FEC
                Request(req);

                req = new Byte[3] { SOH, 0x17, 0xE8 }; //request parity
                Request(req);

                req = new Byte[3] { SOH, 0x2A, 0xD5 }; //request squelch
                Request(req);

                req = new Byte[3] { SOH, 0x2C, 0xD3 }; //request modulation
                Request(req);

                req = new Byte[3] { SOH, 0x55, 0xAA }; //request CSMA
                Request(req);

                req = new Byte[3]{ SOH, 0x0C, 0xF3 }; //request scrambling
                Request(req);

                req = new Byte[3]{ SOH, 0x06, 0xF9 }; //request link speed
                Request(req);

                req = new Byte[3] { SOH, 0x08, 0xF7 }; //request protocol
                Request(req);

                if (StatusMessageReceived != null)
                    StatusMessageReceived("Request settings");
            }
            else
            {
                if (StatusMessageReceived != null)
                    StatusMessageReceived("Can't get settings (command mode disabled)");
            }
        }

        /// <summary>
        /// Works only in command mode and when not programming. It stops the timer, which also ends
        /// RSSI polling, then clears command mode and raises CommandModeChanged(false) before
        /// sending. Returns true once the frame has been handed to Request, not once the modem
        /// confirms it; a failed reset is reported later by msgReset.
        /// </summary>
        public Boolean Reset(Boolean coldReset)
        {
            // The non-short-circuit & evaluates both flags; with bool operands the result is the
            // same as with &&.
            if (isCommandModeEnabled&!isProgramming)
            {
                requestTimer.Enabled = false;
                if (StatusMessageReceived != null)
                    StatusMessageReceived("Timer disabled");
                // Cleared before Request is called. Request does not check command mode, so the
                // reset frame still goes out.
                isCommandModeEnabled = false;
                if (CommandModeChanged != null)
                    CommandModeChanged(false);
                Byte[] req;
                if (!coldReset)
                {
                    // Data byte 1 selects warm and 0 selects cold. The checksums are 0xFF - (0x1D
                    // + data), which gives 0xE1 and 0xE2.
                    req = new Byte[4] { SOH, 0x1D, 0x01, (Byte)(0xE1) }; //warm reset
                    if (StatusMessageReceived != null)
                        StatusMessageReceived("Warm reset command send...");
                }
                else
                {
                    req = new Byte[4] { SOH, 0x1D, 0x00, (Byte)(0xE2) }; //cold reset
                    if (StatusMessageReceived != null)
                        StatusMessageReceived("Cold reset command send...");
                }
 
                Request(req);
                return true;
            }
            else
            {
                // Both reasons can be reported for a single call.
                if (!isCommandModeEnabled)
                if (StatusMessageReceived != null)
                    StatusMessageReceived("No reset (not in command mode)");
                if (isProgramming)
                if (StatusMessageReceived != null)
                    StatusMessageReceived("No reset (programming)");
                return false;

            }
        }

        /// <summary>
        /// Sends the program command (0x1E) and starts the programming wait, during which the timer
        /// suppresses polling and Reset is refused. Starts the timer if it was stopped, because the
        /// wait only advances on ticks. Returns false without sending outside command mode; the
        /// modem's answer is checked later by msgProgram.
        /// </summary>
        public Boolean Program()
        {
            if (isCommandModeEnabled)
            {
                isProgramming = true;
                Byte[] req = new Byte[3] { SOH, 0x1E, 0xE1 };
                Request(req);
                if (!(requestTimer.Enabled ))
                {
                    requestTimer.Enabled = true;
                    if (StatusMessageReceived != null)
                        StatusMessageReceived("Timer enabled");
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the frame exactly as given, so callers must already have filled in its checksum.
        /// Nothing is sent while the port is closed or during the wait after "+++". A refused frame
        /// is dropped, not queued, and both refusal reasons can be reported for one call.
        /// </summary>
        private void Request(Byte[] message)
        {
            if (IsConnected &!isGoingIntoCommandMode)

            {
                serialConn.Write(message, 0, message.Length);
                
            }
            if (!IsConnected)
                if (StatusMessageReceived != null)
                    StatusMessageReceived("Can't send request (not connected)");
            if (isGoingIntoCommandMode)
                if (StatusMessageReceived != null)
                    StatusMessageReceived("Can't send request (command mode request)");
        }

        /// <summary>
        /// Handles one 200 ms tick. Only the first active state, in this order, is advanced:
        /// entering command mode, programming, changing protocol. When none is active and command
        /// mode is on with AutoRequestRSSI set, the tick polls temperature and RSSI instead, so
        /// polling pauses for the whole of any wait.
        /// </summary>
        private void requestTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (isGoingIntoCommandMode)
            {
                const int waitTime = 6;
                // The counter starts at 0 and the test is strict. Counts 0 to 6 pass through and 7
                // > 6 succeeds, so command mode is declared on the 8th tick, about 1.6 s after
                // "+++".
                if (cntCommandMode > waitTime)
                {
                    // Clearing this lets Request write again and lets the polling branch run from
                    // the next tick.
                    isGoingIntoCommandMode = false;
                    isCommandModeEnabled = true;
                    if (CommandModeChanged != null)
                        CommandModeChanged(true);
                }
                cntCommandMode++;
            }
            else if (isProgramming)
            {
                // Announces the wait once, on its first tick.
                if (cntProgramming == 0)
                    if (StatusMessageReceived != null)
                        StatusMessageReceived("Programming...");            
                const int waitTime = 25;
                // Counted the same way as above: the wait ends on the 27th tick, about 5.4 s after
                // it began.
                if (cntProgramming > waitTime)
                {
                    // Zeroed here so that a later Program starts a fresh wait.
                    cntProgramming = 0;
                    isProgramming = false;
                    if (StatusMessageReceived != null)
                        StatusMessageReceived("Programming done!"); 
                }
                cntProgramming++;
            }
            else if(isChangingProtocol)
            {
                const int waitTime = 6;
                // Ends on the 8th tick, about 1.6 s after the protocol frame. CommandMode = true
                // then sends "+++" again and starts a new command-mode wait if the port is still
                // open, and that wait takes over the following ticks.
                if (cntChangingProtocol > waitTime)
                {         
                    isChangingProtocol = false;
                    cntChangingProtocol = 0;
                    CommandMode = true;

                }
                cntChangingProtocol++;                
            }
            else if (isCommandModeEnabled&&AutoRequestRSSI)
            {
                // Temperature (reply 208) and RSSI (reply 210) are queried on every tick, so each
                // updates about five times a second. Their replies update Temperature and
                // SignalStrength without raising SettingsReceived.
                Byte[] req = new Byte[3] { PDLConfig.SOH, 0x50, 0xAF }; //request temperature
                Request(req);
                req = new Byte[3] {SOH, 0x52, 0xAD }; //request RSSI
                Request(req);   
            }
        }

        /// <summary>
        /// Called by the reader thread's loop and, where the port raises it, by
        /// SerialPort.DataReceived. Each call sleeps 50 ms so that a burst has time to collect and
        /// the loop does not spin, then appends whatever the port holds to RxBuffer and runs Parse.
        /// DataReceived is raised after any read, whether or not Parse found a whole frame.
        /// </summary>
        private void serialConn_DataReceived(object sender, EventArgs e)
        {
            Thread.Sleep(50);

            // These checks let the reader loop end quietly after Disconnect closes the port
            // between calls.
            if (serialConn == null)
                return;
            if (!serialConn.IsOpen)
                return;
            var numBytes = serialConn.BytesToRead;
            if (numBytes > 0)
            {
                int oldSize = RxBuffer.Length;
                // Builds a new array of old plus new bytes and then swaps RxBuffer for it. For
                // example, 2 leftover bytes and 5 waiting give a 7-byte array with the new bytes
                // starting at offset 2.
                Byte[] tmp = new Byte[oldSize + numBytes];
                Array.Copy(RxBuffer, 0, tmp, 0, oldSize);
                // Read may return fewer bytes than BytesToRead gave; only those are kept.
                numBytes = serialConn.Read(tmp, oldSize, numBytes);
                Array.Resize(ref tmp, oldSize + numBytes);
                RxBuffer = tmp;
                // Counts only the bytes actually read.
                nBytesReceived += numBytes;
                Parse();
                if (DataReceived != null)
                    DataReceived();
            }
        }

        /// <summary>
        /// Walks RxBuffer from the start looking for SOH; bytes that are not SOH are skipped and
        /// lost. At each SOH it checks that the whole frame is present (4 bytes, or 5 for reply
        /// 210) and dispatches on the ID. The handler moves i to the frame's last byte, so the
        /// loop's ++i lands just after the frame. When the loop ends, RxBuffer keeps only the bytes
        /// from i onward.
        /// </summary>
        private void Parse()
        {
            // Fewer than 3 bytes cannot hold any frame, so the buffer is left as it is until the
            // next read adds to it.
            if (RxBuffer.Length < 3)
                return;

            // Local constant with the same value as the field, which it hides inside this method.
            const Byte SOH = 1;
            int i = 0;
            Byte messageID;
            do
            {
 
                if (RxBuffer[i] == SOH)
                {
                    // Stops here and keeps the tail if the whole message has not arrived yet.
                    if (i + 4 > RxBuffer.Length || (RxBuffer[i + 1] == 210 && i + 5 > RxBuffer.Length))
                        break;
                    // Example: the buffer 01 82 01 7C 01 D2. At i=0 the frame fits, ID 130 goes to
                    // msgGetBaud, the checksum 0xFF-(0x82+0x01)=0x7C matches and i moves to 3,
                    // then ++i gives 4. At i=4, 4+4 > 6, so the loop breaks and 01 D2 is kept for
                    // the next read.
                    messageID = RxBuffer[i + 1];

                    // Each reply ID is the request ID with the top bit set; for example, the
                    // channel query 0x04 is answered as 132 (0x84). Every handler takes one data
                    // byte except RSSI, which takes two.
                    switch (messageID)
                    {
                        case 129:
                            msgSetBaud(ref i);
                            break;
                        case 130:
                            msgGetBaud(ref i);
                            break;
                        case 131:
                            msgSetChan(ref i);
                            break;
                        case 132:
                            msgGetChan(ref i);
                            break;
                        case 133:
                            msgSetLink(ref i);
                            break;
                        case 134:
                            msgGetLink(ref i);
                            break;
                        case 135:
                            msgSetProt(ref i);
                            break;
                        case 136:
                            msgGetProt(ref i);
                            break;
                        case 137:
                            msgSetFec(ref i);
                            break;
                        case 138:
                            msgGetFec(ref i);
                            break;
                        case 139:
                            msgSetScram(ref i);
                            break;
                        case 140:
                            msgGetScram(ref i);
                            break;
                        case 150:
                            msgSetPar(ref i);
                            break;
                        case 151:
                            msgGetPar(ref i);
                            break;
                        case 157:
                            msgReset(ref i);
                            break;
                        case 158:
                            msgProgram(ref i);
                            break;
                        case 169:
                            msgSetSqlch(ref i);
                            break;
                        case 170:
                            msgGetSqlch(ref i);
                            break;
                        case 171:
                            msgSetMod(ref i);
                            break;
                        case 172:
                            msgGetMod(ref i);
                            break;
                        case 208:
                            msgGetTemp(ref i);
                            break;
                        case 210:
                            msgGetRSSI(ref i);
                            break;
                        case 212:
                            msgSetCSMA(ref i);
                            break;
                        case 213:
                            msgGetCSMA(ref i);
                            break;
                        default:
                            // Counted and recorded with no event raised. Only the SOH byte is
                            // consumed, so scanning resumes right after it.
                            MsgCounter.unKnown++;
                            unknownMessageID = messageID;
                            break;                       
                    }
                }
            } while (++i < RxBuffer.Length);

            // When the loop ran to the end, i equals the length, nothing is copied and the buffer
            // is cleared.
            int remainBytes = RxBuffer.Length - i;
            var tmp = new Byte[remainBytes];
            Array.Copy(RxBuffer, i, tmp, 0, remainBytes);
            RxBuffer = tmp;
        }

        /// <summary>
        /// Computes the expected checksum of a received frame: 0xFF minus the sum of every byte
        /// between the leading SOH and the trailing checksum, keeping only the low 8 bits in the
        /// default unchecked context. Example: 01 82 01 7C sums to 0x83, and 0xFF - 0x83 = 0x7C, a
        /// match. Sums above 0xFF wrap: 0xD2 + 0xA0 = 0x172 gives -115, whose low byte is 0x8D.
        /// </summary>
        private static Byte CheckSum(Byte[] message)
        {
            Int32 checkValue = 0;
            for (int i = 1; i < message.Length - 1; i++)
            {
                checkValue += message[i];
            }
            return (Byte)(0xFF - checkValue);
        }

        /// <summary>
        /// Same sum as CheckSum, but it writes the result into the last byte of an outgoing frame
        /// in place, so callers build the array with a placeholder there. Example: for 01 03 05 00,
        /// 0x03 + 0x05 = 8, so the last byte becomes 0xF7.
        /// </summary>
        private static void CalculateCheckSum(Byte[] message)
        {
            var checkValue = 0;
            for (var i = 1; i < message.Length - 1; i++)
            {
                checkValue += message[i];
            }
            message[message.Length - 1] = (Byte)(0xFF - checkValue);
        }

        /// <summary>
        /// Answer to a baud-rate set: 0 means accepted and any other value is reported. Settings is
        /// not changed here; the setter's follow-up query and its reply update it.
        /// </summary>
        private void msgSetBaud(ref int index)
        {
            MsgCounter.ansSetBaud++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
                if (data[0] != 0)
                    if (StatusMessageReceived != null)
                        StatusMessageReceived("Illegal baudrate selected");
        }

        /// <summary>
        /// Maps the modem's code to a bit rate, the inverse of the Baudrate setter. Codes 5 to 7
        /// and any other unlisted code become 0. SettingsReceived fires only when the checksum
        /// matched.
        /// </summary>
        private void msgGetBaud(ref int index)
        {
            MsgCounter.getBaud++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
            {
                switch (data[0])
                {
                    case 0:
                        Settings.baudRate = 19200;
                        break;
                    case 1:
                        Settings.baudRate = 9600;
                        break;
                    case 2:
                        Settings.baudRate = 4800;
                        break;
                    case 3:
                        Settings.baudRate = 2400;
                        break;
                    case 4:
                        Settings.baudRate = 1200;
                        break;
                    case 8:
                        Settings.baudRate = 38400;
                        break;
                    default:
                        Settings.baudRate = 0;
                        break;
                }
                if (SettingsReceived != null)
                    SettingsReceived();
            }            
        }

        /// <summary>
        /// Reports any non-zero answer to a parity set.
        /// </summary>
        private void msgSetPar(ref int index)
        {
            MsgCounter.ansSetPar++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
                if (data[0] != 0)
                    if (StatusMessageReceived != null)
                        StatusMessageReceived("Illegal parity selected");
        }

        /// <summary>
        /// Codes 0, 1 and 2 map to None, Even and Odd. Any other code also reads as None, so an
        /// unexpected reply looks the same as None.
        /// </summary>
        private void msgGetPar(ref int index)
        {
            MsgCounter.getPar++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
            {
                switch (data[0])
                {
                    case 0:
                        Settings.parity = PdlParity.None;
                        break;
                    case 1:
                        Settings.parity = PdlParity.Even;
                        break;
                    case 2:
                        Settings.parity = PdlParity.Odd;
                        break;
                    default:
                        Settings.parity = PdlParity.None;
                        break;
                }
                if (SettingsReceived != null)
                    SettingsReceived();
            }
        }

        /// <summary>
        /// Only answers 1 and 2 are reported; 0 and any other code pass silently.
        /// </summary>
        private void msgSetChan(ref int index)
        {
            MsgCounter.ansSetChan++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
            {
                switch (data[0])
                {
                    case 1:
                        if (StatusMessageReceived != null)
                            StatusMessageReceived("Illegal channel number");
                        break;
                    case 2:
                        if (StatusMessageReceived != null)
                            StatusMessageReceived("Channel not programmed");
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the channel byte as received, without the 0 to 15 range that the Channel setter
        /// enforces.
        /// </summary>
        private void msgGetChan(ref int index)
        {
            MsgCounter.getChan++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
            {
                Settings.channel = data[0];
                if (SettingsReceived != null)
                    SettingsReceived();
            }
        }

        /// <summary>
        /// Reports any non-zero answer to a link-speed set.
        /// </summary>
        private void msgSetLink(ref int index)
        {
            MsgCounter.ansSetLink++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
                if (data[0] != 0)
                    if (StatusMessageReceived != null)
                        StatusMessageReceived("Illegal link speed selected");
        }

        /// <summary>
        /// Codes 2, 3 and 4 give 4800, 9600 and 19200, matching the LinkSpeed setter; other codes
        /// give 0.
        /// </summary>
        private void msgGetLink(ref int index)
        {
            MsgCounter.getLink++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
            {
                switch (data[0])
                {
                    case 2:
                        Settings.linkSpeed = 4800;
                        break;
                    case 3:
                        Settings.linkSpeed = 9600;
                        break;
                    case 4:
                        Settings.linkSpeed = 19200;
                        break;
                    default:
                        Settings.linkSpeed = 0;
                        break;
                }
                if (SettingsReceived != null)
                    SettingsReceived();
            }
        }

        /// <summary>
        /// Reports any non-zero answer to a protocol set.
        /// </summary>
        private void msgSetProt(ref int index)
        {
            MsgCounter.ansSetProt++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
                if (data[0] != 0)
                    if (StatusMessageReceived != null)
                        StatusMessageReceived("Illegal protocol selected");
        }

        /// <summary>
        /// Codes 0 to 6 follow the same order as in the Protocol setter; other codes give
        /// PdlProtocol.UnKnown.
        /// </summary>
        private void msgGetProt(ref int index)
        {
            MsgCounter.getProt++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
            {
                switch (data[0])
                {
                    case 0:
                        Settings.transmissionProtocol = PdlProtocol.TransparentEOTtimeout;
                        break;
                    case 1:
                        Settings.transmissionProtocol = PdlProtocol.TransparentEOTcharacter;
                        break;
                    case 2:
                        Settings.transmissionProtocol = PdlProtocol.Packet;
                        break;
                    case 3:
                        Settings.transmissionProtocol = PdlProtocol.Digipeater;
                        break;
                    case 4:
                        Settings.transmissionProtocol = PdlProtocol.FastAsynchronous;
                        break;
                    case 5:
                        Settings.transmissionProtocol = PdlProtocol.TrimMark;
                        break;
                    case 6:
                        Settings.transmissionProtocol = PdlProtocol.TrimTalk;
                        break;
                    default:
                        Settings.transmissionProtocol = PdlProtocol.UnKnown;
                        break;
                }
                if (SettingsReceived != null)
                    SettingsReceived();
            }
        }

        /// <summary>
        /// Reports any non-zero answer to an FEC set.
        /// </summary>
        private void msgSetFec(ref int index)
        {
            MsgCounter.ansSetFEC++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
                if (data[0] != 0)
                    if (StatusMessageReceived != null)
                        StatusMessageReceived("Illegal FEC selected");
        }

        /// <summary>
        /// 1 means on; 0 and any other code mean off.
        /// </summary>
        private void msgGetFec(ref int index)
        {
            MsgCounter.getFec++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
            {
                switch (data[0])
                {
                    case 0:
                        Settings.forwardErrorCorrection = false;
                        break;
                    case 1:
                        Settings.forwardErrorCorrection = true;
                        break;
                    default:
                        Settings.forwardErrorCorrection = false;
                        break;
                }
                if (SettingsReceived != null)
                    SettingsReceived();
            }
        }

        /// <summary>
        /// Reports any non-zero answer to a scrambler set.
        /// </summary>
        private void msgSetScram(ref int index)
        {
            MsgCounter.ansSetScram++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
                if (data[0] != 0)
                    if (StatusMessageReceived != null)
                        StatusMessageReceived("Illegal scrambler selected");
        }

        /// <summary>
        /// Unlike FEC, any code other than 0 reads as on.
        /// </summary>
        private void msgGetScram(ref int index)
        {
            MsgCounter.getScram++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
            {
                switch (data[0])
                {
                    case 0:
                        Settings.scrambling = false;
                        break;
                    case 1:
                        Settings.scrambling = true;
                        break;
                    default:
                        Settings.scrambling = true;
                        break;
                }
                if (SettingsReceived != null)
                    SettingsReceived();
            }
        }

        /// <summary>
        /// Reports any non-zero answer to a squelch set.
        /// </summary>
        private void msgSetSqlch(ref int index)
        {
            MsgCounter.ansSetSqlch++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
            {
                if (data[0] != 0)
                    if (StatusMessageReceived != null)
                        StatusMessageReceived("Illegal squelch level selected");
            }
        }

        /// <summary>
        /// Codes 0 to 3 run from High to Off. Unknown codes fall back to High, the same as code 0.
        /// </summary>
        private void msgGetSqlch(ref int index)
        {
            MsgCounter.getSqlch++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
            {
                switch (data[0])
                {
                    case 0:
                        Settings.squelch = PdlSquelch.High;
                        break;
                    case 1:
                        Settings.squelch = PdlSquelch.Moderate;
                        break;
                    case 2:
                        Settings.squelch = PdlSquelch.Low;
                        break;
                    case 3:
                        Settings.squelch = PdlSquelch.Off;
                        break;
                    default:
                        Settings.squelch = PdlSquelch.High;
                        break;
                }
                if (SettingsReceived != null)
                    SettingsReceived();
            }
        }

        /// <summary>
        /// Answers 1 and 2 each have their own message; 0 and other codes pass silently.
        /// </summary>
        private void msgSetMod(ref int index)
        {
            MsgCounter.ansSetMod++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
            {
                switch (data[0])
                {
                    case 1:
                        if (StatusMessageReceived != null)
                            StatusMessageReceived("Invalid modulation format code");
                        break;
                    case 2:
                        if (StatusMessageReceived != null)
                            StatusMessageReceived("Invalid modulation/link baud combination");
                        break;
                }
            }

        }

        /// <summary>
        /// 0 is GMSK and 1 is FSK_4Level; any other code gives Unknown.
        /// </summary>
        private void msgGetMod(ref int index)
        {
            MsgCounter.getMod++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
            {
                switch (data[0])
                {
                    case 0:
                        Settings.modemModulation = PdlModulation.GMSK;
                        break;
                    case 1:
                        Settings.modemModulation = PdlModulation.FSK_4Level;
                        break;
                    default:
                        Settings.modemModulation = PdlModulation.Unknown;
                        break;
                }
                if (SettingsReceived != null)
                    SettingsReceived();
            }

        }

        /// <summary>
        /// Reports any non-zero answer to a CSMA set.
        /// </summary>
        private void msgSetCSMA(ref int index)
        {
            MsgCounter.ansSetCSMA++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
                if (data[0] != 0)
                    if (StatusMessageReceived != null)
                        StatusMessageReceived("Illegal CSMA selected");
        }

        /// <summary>
        /// Codes other than 0 and 1 leave Settings.CSMA as it was but still raise SettingsReceived.
        /// </summary>
        private void msgGetCSMA(ref int index)
        {
            MsgCounter.getCSMA++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
            {
                switch (data[0])
                {
                    case 0:
                        Settings.CSMA = false;
                        break;
                    case 1:
                        Settings.CSMA = true;
                        break;
                }
                if (SettingsReceived != null)
                    SettingsReceived();
            }
        }

        /// <summary>
        /// Subtracts 51 from the raw byte, so raw 76 gives 25 °C and the range is -51 to 204.
        /// Updates Temperature without raising an event.
        /// </summary>
        private void msgGetTemp(ref int index)
        {
            MsgCounter.getTemp++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
            {
                temperature = data[0] - 51; //[°C]
            }
        }

        /// <summary>
        /// Reads a frame with two data bytes, 5 bytes in all to match the extra length check in
        /// Parse, but uses only the first. Example: raw 189 gives (189-255)/6.6 - 98 = -108 dBm,
        /// raw 255 gives -98, and raw 0 gives -136.6, which the int cast truncates toward zero to
        /// -136.
        /// </summary>
        private void msgGetRSSI(ref int index)
        {
            MsgCounter.getRSSI++;
            Byte[] data = msgBase(ref index, 2);
            if (data != null)
            {
                signalStrength = (int)((data[0] - 255) / 6.6 - 98); //[dBm]
            }
        }

        /// <summary>
        /// Reports a non-zero answer to a reset; by the time it arrives, Reset has already cleared
        /// command mode.
        /// </summary>
        private void msgReset(ref int index)
        {
            MsgCounter.ansReset++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
                if (data[0] != 0)
                    if (StatusMessageReceived != null)
                        StatusMessageReceived("Reset failed");
        }

        /// <summary>
        /// Reports a non-zero answer to the program command. The timer's programming wait runs its
        /// full length either way.
        /// </summary>
        private void msgProgram(ref int index)
        {
            MsgCounter.ansProg++;
            Byte[] data = msgBase(ref index, 1);
            if (data != null)
                if (data[0] != 0)
                    if (StatusMessageReceived != null)
                        StatusMessageReceived("Program failed");
        }

        /// <summary>
        /// Shared frame reader for all handlers. It copies 3 + StatusBytes bytes (SOH, ID, data,
        /// checksum) starting at index and returns just the data bytes when the checksum matches.
        /// On a mismatch it raises CheckSumError, records the ID, counts the failure and returns
        /// null, so callers skip their update. Either way, index ends on the frame's last byte. It
        /// relies on Parse having already checked that the whole frame is in RxBuffer.
        /// </summary>
        private Byte[] msgBase(ref int index, int StatusBytes)
        {
            Byte[] result;
            int msgLength = 3 + StatusBytes;
            var msgBytes = new Byte[msgLength];
            int i;
            for (i = 0; i < msgLength; ++i)
            {
                msgBytes[i] = RxBuffer[index + i];
            }

            if (CheckSum(msgBytes) == msgBytes[msgLength - 1])
            {
                result = new Byte[StatusBytes];
                for (i = 0; i < StatusBytes; ++i)
                    result[i] = msgBytes[2 + i];
            }
            else
            {
                if (CheckSumError != null)
                    CheckSumError();
                checkSumErrorID = msgBytes[1];
                cntCheckSumError++;
                result = null;
            }
            index += msgLength - 1;
            return result;
        }

        /// <summary>
        /// True only while a port object exists and is open; Request checks it before every write.
        /// </summary>
        public Boolean IsConnected
        {
            get
            {
                if (serialConn == null)
                    return false;
                return serialConn.IsOpen;
            }
        }

        /// <summary>
        /// Setting true sends "+++" and starts the timer. On a first entry the getter stays false
        /// until the 8-tick wait ends and CommandModeChanged(true) fires, and every setter is
        /// ignored until then. Setting false sends a warm reset through Reset, but only if command
        /// mode was on. With no open port, either value just clears the flag.
        /// </summary>
        public Boolean CommandMode
        {
            get { return isCommandModeEnabled; }
            set
            {
                if (!IsConnected)
                {
                    isCommandModeEnabled = false;
                } else if (value)
                {
                    Byte[] req = { 0x2b, 0x2b, 0x2b }; //+,+,+, go into command mode
                    // Sent before isGoingIntoCommandMode is set, because Request refuses to write
                    // while that flag is true.
                    Request(req);
                    if (StatusMessageReceived != null)
                        StatusMessageReceived("Going into command mode...");
                    isGoingIntoCommandMode = true;
                    requestTimer.Enabled = true;
                    cntCommandMode = 0;               
                }
                else
                {
                    if (isCommandModeEnabled)
                        Reset(false);
                }
            }
        }

        /// <summary>
        /// Lets callers start or stop the tick directly, with a status message either way. Stopping
        /// it halts polling and also freezes any pending command-mode, programming or protocol wait
        /// until the timer is started again.
        /// </summary>
        public bool RequestTimer
        {
            get
            {
                if (requestTimer == null)
                    return false;
                else
                    return requestTimer.Enabled;
            }
            set
            {
                if (requestTimer != null)
                {
                    requestTimer.Enabled = value;
                    if (value)
                    {
                        if (StatusMessageReceived != null)
                            StatusMessageReceived("Timer enabled");
                    }
                    else
                    {
                        if (StatusMessageReceived != null)
                            StatusMessageReceived("Timer disabled");
                    }
                }
            }
        }

        /// <summary>
        /// Cumulative count from the reader; never reset, even on Connect.
        /// </summary>
        public int BytesReceived
        {
            get { return nBytesReceived; }
        }

        /// <summary>
        /// Value from the last RSSI reply with a valid checksum.
        /// </summary>
        public int SignalStrength
        {
            get { return signalStrength; }
        }

        public int Temperature
        {
            get { return temperature; }
        }
        /// <summary>
        /// Read on every tick. When false, the timer still runs its waits but sends no polls. The
        /// constructor sets it true.
        /// </summary>
        public Boolean AutoRequestRSSI { get; set; }

        /// <summary>
        /// The getter returns the cached value. The setter accepts channels 0 to 15 in command
        /// mode, sends the set frame and then a channel query, so Settings.channel changes only
        /// when that query's reply arrives. Rejections are reported, and both reasons can be
        /// reported for one call.
        /// </summary>
        public Byte Channel
        {
            get { return Settings.channel; }
            set
            {
                if ((value < 16) & isCommandModeEnabled)
                {
                    Byte[] req = { SOH, 0x03, value, 0x00 }; // {SOH : Msg ID : Channel# # : <checksum>}
                    // Fills the last byte; for channel 15 it becomes 0xFF - (0x03 + 0x0F) = 0xED.
                    CalculateCheckSum(req);
                    Request(req);
                    if (StatusMessageReceived != null)
                        StatusMessageReceived("Channel set to " + value);
                    req = new Byte[3] { SOH, 0x04, 0xFB }; //request channel;
                    Request(req);
                }
                else
                {
                    if (!isCommandModeEnabled)
                    {
                        if (StatusMessageReceived != null)
                            StatusMessageReceived("Channel not set (not in command mode)");
                    }
                    if (value > 15)
                    {
                        if (StatusMessageReceived != null)
                            StatusMessageReceived("Channel not set (value>15)");
                    }
                }
            }
        }

        /// <summary>
        /// Maps a bit rate to the modem's code, the inverse of msgGetBaud, and follows the set with
        /// a baud query. Values not in the table, such as 57600, are sent as code 0, which
        /// msgGetBaud reads as 19200. The SerialPort's own BaudRate is not changed here. Outside
        /// command mode nothing is sent or reported. Example: 4800 gives code 2 and checksum 0xFF -
        /// 0x03 = 0xFC.
        /// </summary>
        public int Baudrate
        {
            get { return Settings.baudRate; }
            set
            {
                if (isCommandModeEnabled)
                {
                    Byte[] req = { PDLConfig.SOH, 0x01, 0x00, 0x00 }; // {SOH : Msg ID : baudrate : <checksum>}
                    switch (value)
                    {
                        case 1200:
                            req[2] = 4;
                            break;
                        case 2400:
                            req[2] = 3;
                            break;
                        case 4800:
                            req[2] = 2;
                            break;
                        case 9600:
                            req[2] = 1;
                            break;
                        case 19200:
                            req[2] = 0;
                            break;
                        case 38400:
                            req[2] = 8;
                            break;
                        default:
                            req[2] = 0;
                            break;
                    }
                    CalculateCheckSum(req);
                    Request(req);
                    req = new Byte[3] { PDLConfig.SOH, 0x02, 0xFD }; //request baud
                    Request(req);
                }
            }
        }

        /// <summary>
        /// Only 4800, 9600 and 19200 have codes; any other value is sent as code 3, which is 9600.
        /// A link-speed query follows so that the cached value is refreshed from the reply.
        /// </summary>
        public int LinkSpeed
        {
            get { return Settings.linkSpeed; }
            set
            {
                if (isCommandModeEnabled)
                {
                    Byte[] req = { SOH, 0x05, 0x00, 0x00 }; // {SOH : Msg ID : link speed : <checksum>}
                    switch (value)
                    {
                        case 4800:
                            req[2] = 2;
                            break;
                        case 9600:
                            req[2] = 3;
                            break;
                        case 19200:
                            req[2] = 4;
                            break;
                        default:
                            req[2] = 3;
                            break;
                    }
                    CalculateCheckSum(req);
                    Request(req);
                    req = new Byte[3] { SOH, 0x06, 0xF9 }; //request link speed
                    Request(req);
                }
            }
        }

        /// <summary>
        /// Sends true as 1 and false as 0, then queries FEC, so Settings follows the modem's answer
        /// rather than the value written.
        /// </summary>
        public Boolean ForwardErrorCorrection
        {
            get { return Settings.forwardErrorCorrection; }
            set
            {
                // Named constant that serves as the case label for true.
                const bool TRUE = true;
                if (isCommandModeEnabled)
                {
                    Byte[] req = { PDLConfig.SOH, 0x09, 0x00, 0x00 }; // {SOH : Msg ID : enable : <checksum>}
                    switch (value)
                    {
                        case TRUE:
                            req[2] = 1;
                            break;
                        case false:
                            req[2] = 0;
                            break;
                        default:
                            req[2] = 0;
                            break;
                    }
                    CalculateCheckSum(req);
                    Request(req);
                    req = new Byte[3] { SOH, 0x0A, 0xF5 }; //request FEC
                    Request(req);
                }
            }
        }

        /// <summary>
        /// Same pattern as ForwardErrorCorrection, with set ID 0x0B and query ID 0x0C.
        /// </summary>
        public Boolean Scrambling
        {
            get { return Settings.scrambling; }
            set
            {
                const bool TRUE = true;
                if (isCommandModeEnabled)
                {
                    Byte[] req = { PDLConfig.SOH, 0x0B, 0x00, 0x00 }; // {SOH : Msg ID : enable : <checksum>}
                    switch (value)
                    {
                        case TRUE:
                            req[2] = 1;
                            break;
                        case false:
                            req[2] = 0;
                            break;
                        default:
                            req[2] = 0;
                            break;
                    }
                    CalculateCheckSum(req);
                    Request(req);
                    req = new Byte[3] { SOH, 0x0C, 0xF3 }; //request scrambling
                    Request(req);
                }
            }
        }

        /// <summary>
        /// Set ID 0x54 and query ID 0x55; their replies, 212 and 213, go to msgSetCSMA and
        /// msgGetCSMA.
        /// </summary>
        public Boolean CSMA
        {
            get { return Settings.CSMA; }
            set
            {
                const bool TRUE = true;
                if (isCommandModeEnabled)
                {
                    Byte[] req = { PDLConfig.SOH, 0x54, 0x00, 0x00 };
                    switch (value)
                    {
                        case TRUE:
                            req[2] = 1;
                            break;
                        case false:
                            req[2] = 0;
                            break;
                        default:
                            req[2] = 0;
                            break;
                    }
                    CalculateCheckSum(req);
                    Request(req);
                    req = new Byte[3] { SOH, 0x55, 0xAA }; //request CSMA
                    Request(req);
                }
            }
        }

        /// <summary>
        /// Sends None, Even and Odd as 0, 1 and 2; other values fall back to 0. This sets only the
        /// modem's parity; the SerialPort keeps the no-parity setting from Connect.
        /// </summary>
        public PdlParity Parity
        {
            get { return Settings.parity; }
            set
            {
                if (isCommandModeEnabled)
                {
                    Byte[] req = { PDLConfig.SOH, 0x16, 0x00, 0x00 }; // {SOH : Msg ID : parity: <checksum>}
                    switch (value)
                    {
                        case PdlParity.None:
                            req[2] = 0;
                            break;
                        case PdlParity.Even:
                            req[2] = 1;
                            break;
                        case PdlParity.Odd:
                            req[2] = 2;
                            break;
                        default:
                            req[2] = 0;
                            break;
                    }
                    CalculateCheckSum(req);
                    Request(req);
                    req = new Byte[3] { SOH, 0x17, 0xE8 }; //request parity
                    Request(req);
                }
            }
        }

        /// <summary>
        /// Sends High to Off as 0 to 3, matching msgGetSqlch; other values fall back to High.
        /// </summary>
        public PdlSquelch Squelch
        {
            get { return Settings.squelch; }
            set
            {
                if (isCommandModeEnabled)
                {
                    Byte[] req = { PDLConfig.SOH, 0x29, 0x00, 0x00 }; // {SOH : Msg ID : Squelch level: <checksum>}
                    switch (value)
                    {
                        case PdlSquelch.High:
                            req[2] = 0x00;
                            break;
                        case PdlSquelch.Moderate:
                            req[2] = 0x01;
                            break;
                        case PdlSquelch.Low:
                            req[2] = 0x02;
                            break;
                        case PdlSquelch.Off:
                            req[2] = 0x03;
                            break;
                        default:
                            req[2] = 0x00;
                            break;
                    }
                    CalculateCheckSum(req);
                    Request(req);
                    req = new Byte[3] { SOH, 0x2A, 0xD5 }; //request squelch
                    Request(req);
                }
            }
        }

        /// <summary>
        /// Unlike the other setters, no query follows. Instead isChangingProtocol makes the timer
        /// wait about 1.6 s and then re-enter command mode. Settings.transmissionProtocol keeps its
        /// old value until a RequestAllSettings call is answered.
        /// </summary>
        public PdlProtocol Protocol
        {
            get { return Settings.transmissionProtocol; }
            set
            {
                if (isCommandModeEnabled)
                {
                    Byte[] req = { PDLConfig.SOH, 0x07, 0x00, 0x00 }; // {SOH : Msg ID : Protocol : <checksum>}
                    switch (value)
                    {
                        case PdlProtocol.TransparentEOTtimeout:
                            req[2] = 0x00;
                            break;
                        case PdlProtocol.TransparentEOTcharacter:
                            req[2] = 0x01;
                            break;
                        case PdlProtocol.Packet:
                            req[2] = 0x02;
                            break;
                        case PdlProtocol.Digipeater:
                            req[2] = 0x03;
                            break;
                        case PdlProtocol.FastAsynchronous:
                            req[2] = 0x04;
                            break;
                        case PdlProtocol.TrimMark:
                            req[2] = 0x05;
                            break;
                        case PdlProtocol.TrimTalk:
                            req[2] = 0x06;
                            break;

                        default:
                            req[2] = 0x00;
                            break;
                    }
                    CalculateCheckSum(req);
                    // Set before sending. The wait only advances while the timer runs, which it
                    // does after CommandMode was set true unless the timer has been stopped since.
                    isChangingProtocol = true;
                    Request(req);
                }
            }
        }

        /// <summary>
        /// Sends GMSK as 0 and FSK_4Level as 1; other values send 0. msgSetMod reports modem
        /// answers 1 and 2, the second for a modulation that does not suit the link speed.
        /// </summary>
        public PdlModulation Modulation
        {
            get { return Settings.modemModulation; }
            set
            {
                if (isCommandModeEnabled)
                {
                    Byte[] req = { PDLConfig.SOH, 0x2B, 0x00, 0x00 }; // {SOH : Msg ID : modulation : <checksum>}
                    switch (value)
                    {
                        case PdlModulation.GMSK:
                            req[2] = 0x00;
                            break;
                        case PdlModulation.FSK_4Level:
                            req[2] = 0x01;
                            break;
                        default:
                            req[2] = 0x00;
                            break;
                    }
                    CalculateCheckSum(req);
                    Request(req);
                    req = new Byte[3] { SOH, 0x2C, 0xD3 }; //request modulation
                    Request(req);

                }

            }
        }

        /// <summary>
        /// One counter per reply ID handled in Parse: ans* fields count answers to set, reset and
        /// program commands, get* fields count answers to queries, and unKnown counts IDs that were
        /// not dispatched. All start at zero as struct defaults and are never reset here.
        /// </summary>
        public struct PDLMessageCounter
        {
            public int ansProg;
            public int ansReset;
            public int ansSetBaud;
            public int ansSetChan;
            public int ansSetCSMA;
            public int ansSetFEC;
            public int ansSetLink;
            public int ansSetMod;
            public int ansSetPar;
            public int ansSetProt;
            public int ansSetScram;
            public int ansSetSqlch;
            public int getBaud;
            public int getChan;
            public int getCSMA;
            public int getFec;
            public int getLink;
            public int getMod;
            public int getPar;
            public int getProt;
            public int getRSSI;
            public int getScram;
            public int getSqlch;
            public int getTemp;
            public int unKnown;
        }

        /// <summary>
        /// Cache of the modem's configuration as last reported. Each field is written by one
        /// msgGet* handler and read by the matching property getter.
        /// </summary>
        public struct PDLSettings
        {
            /// <summary>
            /// Holds 0 when the modem reported a code that has no mapping.
            /// </summary>
            public int baudRate;
            public byte channel;
            public Boolean CSMA;
            public Boolean forwardErrorCorrection;
            public int linkSpeed;
            public PdlModulation modemModulation;
            public PdlParity parity;
            public Boolean scrambling;
            public PdlSquelch squelch;
            public PdlProtocol transmissionProtocol;
        }
    }
}
