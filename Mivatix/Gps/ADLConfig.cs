/*
 * Drives a radio modem over a serial port through a binary command protocol. It opens the port,
 * enters command mode by sending three escape bytes and waiting on a timer, then writes framed
 * requests and decodes framed replies into cached settings, signal strength, temperature and
 * voltage. Outgoing frames all go through Request, which refuses to write while the escape wait is
 * running. Incoming bytes are appended to RxBuffer by serialConn_DataReceived; Parse then finds
 * each SOH and dispatches on the reply ID to a msg* handler, and msgBase checks the checksum and
 * slices out the payload. The property setters send a set command and, for all but Protocol, the
 * matching get request, so the cached value only changes when that reply is parsed. A 200 ms timer
 * runs the timed phases (entering command mode, programming, changing protocol) and otherwise
 * polls RSSI, and callers learn about results through events rather than return values.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.IO.Ports;
using System.Timers;

namespace Mivatix.Gps
{
    /// <summary>
    /// Owns a timer and, after Connect, a serial port, and Dispose releases both. One instance
    /// serves one port at a time, and reconnecting reuses the same SerialPort object.
    /// </summary>
    public class ADLConfig : IDisposable
    {
	    #region Counters & Settings

	    /// <summary>
	    /// Tallies bumped by most msg* handlers as soon as they are entered, before length or
	    /// checksum is checked. ans* fields count answers to set commands, get* fields count get
	    /// replies, and unKnown counts reply IDs that Parse has no case for.
	    /// </summary>
	    public struct ADLMessageCounter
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
		    public int ansSetBandw;
		    public int ansSetFreq;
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
		    public int getFreq;
		    public int getBandw;
		    public int unKnown;
	    }

	    /// <summary>
	    /// Last values decoded from get replies; the public getters read from here, and each field
	    /// keeps its previous value until a matching valid reply arrives. Rates are stored as plain
	    /// bit rates such as 19200, with 0 meaning an unrecognised code.
	    /// </summary>
	    public struct ADLSettings
	    {
		    public int baudRate;
		    public byte channel;
		    public bool CSMA;
		    public bool forwardErrorCorrection;
		    public int linkSpeed;
		    public PdlModulation modemModulation;
		    public PdlParity parity;
		    public bool scrambling;
		    public PdlSquelch squelch;
		    public AdlProtocol transmissionProtocol;
		    public int Frequency;
		    public AdlBandwidth CHBandwidth;
	    }

	    #endregion
	    
        #region Variables

        /// <summary>
        /// Public bounds for received signal strength in the device's signed units; SignalStrength
        /// returns the decoded value and is not clamped to this range.
        /// </summary>
        public const int MINIMUM_FIELD_STRENGTH = -118;
        public const int MAXIMUM_FIELD_STRENGTH = -99;
	    /// <summary>
	    /// Start byte of every request and reply frame. Parse only begins decoding at a byte of
	    /// this value, and both checksum routines leave it out of the sum.
	    /// </summary>
	    private const byte SOH = (byte)1;
	    private const byte MAX_CHANNEL = 31;
	    /// <summary>
	    /// Timer period in milliseconds. The tick thresholds in requestTimer_Elapsed count in these
	    /// periods, so changing it changes the command-mode and programming waits as well as the
	    /// RSSI polling rate.
	    /// </summary>
	    private const double REQ_INTERVAL = 200;

        /// <summary>
        /// Built with the form as its SynchronizingObject, so Elapsed runs on the form's thread. It
        /// stays off until CommandMode is set true or Program is called, and Reset turns it off
        /// again.
        /// </summary>
        private readonly Timer requestTimer;
        /// <summary>
        /// ID byte of the most recent reply that failed its checksum, written by msgBase.
        /// </summary>
        public byte checkSumErrorID;
	    /// <summary>
	    /// Tick counters for the three timed phases, each compared with a fixed threshold in
	    /// requestTimer_Elapsed.
	    /// </summary>
	    private int cntChangingProtocol;
	    public int cntCheckSumError;
	    private int cntCommandMode;
	    private int cntProgramming;
	    /// <summary>
	    /// Mode flags that requestTimer_Elapsed tests in the order going-into-command-mode,
	    /// programming, changing-protocol. At most one phase advances per tick, and RSSI polling
	    /// happens only when none of the three is set.
	    /// </summary>
	    private Boolean isChangingProtocol;
	    /// <summary>
	    /// True once the escape wait has finished. Every set and get method checks it before
	    /// sending, and Connect and Reset clear it.
	    /// </summary>
	    private Boolean isCommandModeEnabled;
	    /// <summary>
	    /// While true, Request drops every outgoing frame, so nothing is written during the wait
	    /// that follows the escape bytes.
	    /// </summary>
	    private Boolean isGoingIntoCommandMode;
	    private Boolean isProgramming;
        /// <summary>
        /// Public mutable struct field, so the handlers increment its members in place and callers
        /// read a copy of the current counts.
        /// </summary>
        public ADLConfig.ADLMessageCounter MsgCounter;
	    /// <summary>
	    /// Running total of bytes read since construction; Connect and Disconnect do not reset it.
	    /// </summary>
	    private int nBytesReceived;
	    /// <summary>
	    /// Bytes received but not yet consumed by Parse, possibly ending in a partial frame. It
	    /// starts empty rather than null, so Parse and the append code need no null check.
	    /// </summary>
	    private byte[] RxBuffer;
	    /// <summary>
	    /// Created by the first Connect and reused for later connections, so its DataReceived
	    /// handler is attached only once.
	    /// </summary>
	    private SerialPort serialConn;
	    private ADLConfig.ADLSettings Settings;
	    /// <summary>
	    /// Raw signed value from the last RSSI reply whose checksum matched.
	    /// </summary>
	    private int signalStrength;
        /// <summary>
        /// ID byte of the most recent reply whose ID Parse did not recognise.
        /// </summary>
        public byte unknownMessageID;

        #endregion

        #region Events

        /// <summary>
        /// Raised after each pass that found bytes waiting, once Parse has run. It is raised on the
        /// thread running serialConn_DataReceived, not through the timer's synchronizing object.
        /// </summary>
        public event DataReceiveHandler DataReceived;
        /// <summary>
        /// Raised by the get-reply handlers after they update Settings; several arrive in a row
        /// after RequestAllSettings.
        /// </summary>
        public event SettingsReceiveHandler SettingsReceived;
        /// <summary>
        /// Raised by msgBase whenever a complete frame's last byte differs from the computed
        /// checksum.
        /// </summary>
        public event CheckSumErrorHandler CheckSumError;
        /// <summary>
        /// Carries readable progress and error text from nearly every operation. For most set
        /// commands it is the only report of a failure.
        /// </summary>
        public event StatusMessageHandler StatusMessageReceived;
        /// <summary>
        /// Raised with false by Reset and with true when the escape wait completes in
        /// requestTimer_Elapsed.
        /// </summary>
        public event CommandModeChangeHandler CommandModeChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// Takes the object the timer marshals its ticks onto, typically a form. No port is opened
        /// here, and automatic RSSI polling starts out on.
        /// </summary>
        public ADLConfig(ISynchronizeInvoke form)
        {
            RxBuffer = new byte[0];
            Timer c = new Timer();
            c.SynchronizingObject = form;
            requestTimer = c;
            requestTimer.Elapsed += new ElapsedEventHandler(requestTimer_Elapsed);
            requestTimer.Interval = REQ_INTERVAL;
            nBytesReceived = 0;
            AutoRequestRSSI = true;
        }

        #endregion

        #region Initialization & uninitialization

        /// <summary>
        /// Releases the timer and the port if they exist. Unlike Disconnect, it sends no reset and
        /// does not leave command mode first.
        /// </summary>
        public void Dispose()
        {
            if (requestTimer != null) requestTimer.Dispose();
            if (serialConn != null) serialConn.Dispose();
        }

        #endregion

        #region Disconnect & Connect

        /// <summary>
        /// Opens the named port at 8 data bits, no parity, one stop bit and no handshake. On reuse
        /// it first disconnects, which sends a warm reset if command mode was on. Only IOException
        /// and UnauthorizedAccessException are caught and reported through StatusMessageReceived;
        /// any other exception from the port setup reaches the caller.
        /// </summary>
        public void Connect(string port, int baudrate)
        {
            if (serialConn == null)
            {
                serialConn = new SerialPort();
                serialConn.DataReceived += new SerialDataReceivedEventHandler(serialConn_DataReceived);
            }
            else
            {
                Disconnect();
            }
            // Cleared so that the set and get methods refuse to send until CommandMode is set true
            // on this connection.
            isCommandModeEnabled = false;
            serialConn.PortName = port;
            serialConn.BaudRate = baudrate;
            serialConn.Parity = System.IO.Ports.Parity.None;
            serialConn.DataBits = 8;
            // Enum.Parse with ignoreCase resolves to StopBits.One and Handshake.None here; it
            // would throw if a name matched no enum member.
            serialConn.StopBits = (System.IO.Ports.StopBits)Enum.Parse(typeof(StopBits), "One", true);
            serialConn.Handshake = (System.IO.Ports.Handshake)Enum.Parse(typeof(Handshake), "None", true);
            try
            {
                serialConn.Open();
                // The polling thread loops while the port is open and ends after Close. Each pass
                // sleeps 50 ms inside serialConn_DataReceived, which sets the polling rate. Where
                // the port also raises DataReceived, the handler can be entered from both sources.
                new System.Threading.Thread(() => { while (serialConn.IsOpen) serialConn_DataReceived(serialConn, EventArgs.Empty); }) { IsBackground = true }.Start(); // Mono never raises DataReceived
                if (StatusMessageReceived != null) StatusMessageReceived("COM opened");
            }
            catch (System.IO.IOException ex)
            {
                if (StatusMessageReceived != null) StatusMessageReceived("ADL connection error: " + ex.Message);
            }
            catch (System.UnauthorizedAccessException ex)
            {
                if (StatusMessageReceived != null) StatusMessageReceived("ADL connection error: " + ex.Message);
            }
        }

        /// <summary>
        /// Sets CommandMode false before closing, so that if command mode was on, the warm reset
        /// frame is written while the port is still open. A null or already closed port is left
        /// alone.
        /// </summary>
        public void Disconnect()
        {
            if (serialConn == null) return;
            if (serialConn.IsOpen)
            {
                CommandMode = false;
                serialConn.Close();
                if (StatusMessageReceived != null) StatusMessageReceived("COM closed");
            }
        }

        #endregion

        #region IsOpen

        public bool IsOpen
        {
            get
            {
                if (serialConn != null) return serialConn.IsOpen; else return false;
            }
        }

        #endregion

        #region Serial connection (requests / receive)

        /// <summary>
        /// One-shot RSSI request, sent only in command mode. The frame is SOH, command 70 and
        /// checksum 255 minus 70 = 185, and Parse routes the reply as ID 0xC6, which is 70 plus
        /// 0x80.
        /// </summary>
        public void RequestRSSI()
        {
            if (isCommandModeEnabled)
            {
                byte[] request = new byte[] { SOH, 70, 185 };
                Request(request);
            }
        }

        /// <summary>
        /// Sends twelve get requests back to back without waiting for replies. The replies arrive
        /// later, and each one updates Settings and raises SettingsReceived on its own. Each
        /// frame's last byte is 255 minus the command byte (2 gives 253), and the reply ID Parse
        /// routes is the command plus 0x80 (2 gives 0x82, msgGetBaud).
        /// </summary>
        public void RequestAllSettings()
        {
            if (isCommandModeEnabled)
            {
                byte[] request;

                request = new byte[] { SOH, 2, 253 };
                Request(request);
                request = new byte[] { SOH, 4, 251 };
                Request(request);
                request = new byte[] { SOH, 10, 245 };
                Request(request);
                request = new byte[] { SOH, 23, 232 };
                Request(request);
                request = new byte[] { SOH, 42, 213 };
                Request(request);
                request = new byte[] { SOH, 44, 211 };
                Request(request);
	            request = new byte[] {SOH, 85, 170}; // CSMA
	            Request(request);
	            request = new byte[] {SOH, 12, 243}; // Scrambler
	            Request(request);
	            request = new byte[] {SOH, 6, 249}; // Link speed
	            Request(request);
	            request = new byte[] {SOH, 8, 247}; // Protocol
	            Request(request);
	            request = new byte[] {SOH, 54, 201}; // Bandwidth
	            Request(request);
	            request = new byte[] {SOH, 60, 195}; // Frequency
	            Request(request);
                if (StatusMessageReceived != null) StatusMessageReceived("Request settings");
            }
            else
            {
                if (StatusMessageReceived != null) StatusMessageReceived("Can't get settings (command mode disabled)");
            }
        }

        /// <summary>
        /// Turns off the timer and command mode before sending, so RSSI polling stops and later set
        /// or get calls are refused until CommandMode is set true again. Types 1 and 2 select two
        /// reset variants, and any other value selects the third. The checksum covers command 29
        /// and the type; for type 1, 255 minus 30 gives 225. It returns true once the frame is
        /// handed to Request, even if Request could not write it.
        /// </summary>
        public Boolean Reset(byte type)
        {
            if ((isCommandModeEnabled) && !isProgramming)
            {
                requestTimer.Enabled = false;
                if (StatusMessageReceived != null) StatusMessageReceived("Timer disabled");
                isCommandModeEnabled = false;
                if (CommandModeChanged != null) CommandModeChanged(false);
                byte[] request;
                switch (type)
                {
                    case 1:
                        request = new byte[] {SOH, 29, 1, 225};
                        if (StatusMessageReceived != null) StatusMessageReceived("Warm reset command send...");
                        break;

                    case 2:
                        request = new byte[] {SOH, 29, 2, 224};
                        if (StatusMessageReceived != null) StatusMessageReceived("Hard reset command send...");
                        break;
                    
                    default :
                        request = new byte[] {SOH, 29, 0, 226};
                        if (StatusMessageReceived != null) StatusMessageReceived("Cold reset command send...");
                        break;
                }
                Request(request);
                return true;
            }
            else
            {
                if (!isCommandModeEnabled && StatusMessageReceived != null)
                    StatusMessageReceived("No reset (not in command mode)");
                if (isProgramming && StatusMessageReceived != null) StatusMessageReceived("No reset (programming)");
                return false;
            }
        }

        /// <summary>
        /// Sends the program command (30, checksum 225) and sets isProgramming. While that flag is
        /// set, Reset is refused and RSSI polling pauses, until requestTimer_Elapsed counts past 25
        /// ticks. The timer is started if it was off, and the device's answer is reported
        /// separately by msgProgram.
        /// </summary>
        public Boolean Program()
        {
            if (isCommandModeEnabled)
            {
                isProgramming = true;
                byte[] request = new byte[] {SOH, 30, 225};
                Request(request);
                if (!requestTimer.Enabled)
                {
                    requestTimer.Enabled = true;
                    if (StatusMessageReceived != null) StatusMessageReceived("Timer enabled");
                }
                return true;
            }
            else return false;
        }

        /// <summary>
        /// The single write path for every frame. When the port is closed or the escape wait is
        /// running, the frame is dropped, not queued, and each reason is reported as a status
        /// message.
        /// </summary>
        private void Request(byte[] message)
        {
            if (IsConnected & !isGoingIntoCommandMode)
            {
                serialConn.Write(message, 0, message.Length);
            }
            if (!IsConnected && StatusMessageReceived != null) StatusMessageReceived("Can't send request (not connected)");
            if (isGoingIntoCommandMode && StatusMessageReceived != null) StatusMessageReceived("Can't send request (command mode request)");
        }

        /// <summary>
        /// Runs on the form's thread every 200 ms while enabled and advances whichever timed phase
        /// is active. The if/else chain puts the escape wait ahead of programming and programming
        /// ahead of a protocol change, and polls RSSI only when all three are idle.
        /// </summary>
        private void requestTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            int num2;
            if (isGoingIntoCommandMode)
            {
                // The counter starts at 0 from the CommandMode setter and must exceed 6, so
                // command mode is declared on the eighth tick, about 1.6 s after the escape bytes.
                num2 = 6;
                if (cntCommandMode > num2)
                {
                    isGoingIntoCommandMode = false;
                    isCommandModeEnabled = true;
                    if (CommandModeChanged != null) CommandModeChanged(true);
                }
                cntCommandMode++;
            }
            else if (isProgramming)
            {
                if ((cntProgramming == 0) && (StatusMessageReceived != null)) StatusMessageReceived("Programming...");
                // Programming finishes on the tick where the counter exceeds 25; from a zero start
                // that is the 27th tick, about 5.4 s.
                num2 = 25;
                if (cntProgramming > num2)
                {
                    cntProgramming = 0;
                    isProgramming = false;
                    if (StatusMessageReceived != null) StatusMessageReceived("Programming done!");
                }
                cntProgramming++;
            }
            else if (isChangingProtocol)
            {
                // After the protocol command, waits until the counter exceeds 6 and then sets
                // CommandMode true. That sends the escape bytes again and restarts the
                // command-mode wait.
                num2 = 6;
                if (cntChangingProtocol > num2)
                {
                    isChangingProtocol = false;
                    cntChangingProtocol = 0;
                    CommandMode = true;
                }
                cntChangingProtocol++;
            }
            else if (isCommandModeEnabled && AutoRequestRSSI)
            {
                // Same frame as RequestRSSI. Replies update signalStrength without raising
                // SettingsReceived.
                byte[] request = new byte[] { SOH, 70, 185 };
                Request(request);
            }
        }

        /// <summary>
        /// Entered from the port's DataReceived event and from Connect's polling thread. The 50 ms
        /// sleep lets more of a reply arrive before reading and also paces the polling loop. New
        /// bytes are appended after any leftover partial frame in RxBuffer, Parse consumes whole
        /// frames, and DataReceived fires after parsing. The null and IsOpen checks let the polling
        /// thread stop quietly once Disconnect closes the port.
        /// </summary>
        private void serialConn_DataReceived(object sender, EventArgs e)
        {
            System.Threading.Thread.Sleep(50);
            if (serialConn == null) return;
            if (!serialConn.IsOpen) return;
            int num = serialConn.BytesToRead;
            if (num > 0)
            {
                // Builds a new array holding the leftover bytes first, then the new ones; for
                // example, 2 leftover bytes plus 5 new ones make a 7-byte buffer.
                int length = RxBuffer.Length;
                byte[] buffer = new byte[length + num];
                Array.Copy(RxBuffer, 0, buffer, 0, length);
                // Read may return fewer bytes than BytesToRead gave; only those are kept.
                num = serialConn.Read(buffer, length, num);
                Array.Resize(ref buffer, length + num);
                RxBuffer = buffer;
                nBytesReceived += num;
                Parse();
                if (DataReceived != null) DataReceived();
            }
        }

        /// <summary>
        /// Scans RxBuffer for SOH bytes, routes each frame by its second byte to a handler, and
        /// finally drops everything before the scan position. Bytes outside a frame that are not
        /// SOH are skipped and discarded. A handler that returns with index unchanged has found too
        /// few bytes for its frame, so the scan stops there and that partial frame is kept for the
        /// next read.
        /// </summary>
        private void Parse()
        {
            // With fewer than 3 bytes nothing is parsed or trimmed, and the buffer waits for more
            // data.
            if (RxBuffer.Length < 3) return;
            int index = 0;
            do
            {
                // Each handler moves index to its frame's last byte through msgBase, so the
                // index++ below lands just past the frame; a 5-byte RSSI reply at index 0 leaves
                // index at 4, then 5.
                if (RxBuffer[index] == SOH)
                {
                    // index + 1 is in range because the loop only continues while index is below
                    // Length minus 1.
                    byte b = RxBuffer[index + 1];
                    int start = index;
                    switch (b)
                    {
                        case 0x81:
                            msgSetBaud(ref index);
                            break;

                        case 0x82:
                            msgGetBaud(ref index);
                            break;

                        case 0x83:
                            msgSetChan(ref index);
                            break;

                        case 0x84:
                            msgGetChan(ref index);
                            break;

                        case 0x85:
                            msgSetLink(ref index);
                            break;

                        case 0x86:
                            msgGetLink(ref index);
                            break;

                        case 0x87:
                            msgSetProt(ref index);
                            break;

                        case 0x88:
                            msgGetProt(ref index);
                            break;

                        case 0x89:
                            msgSetFec(ref index);
                            break;

                        case 0x8a:
                            msgGetFec(ref index);
                            break;

                        case 0x8B:
                            msgSetScram(ref index);
                            break;

                        case 0x8C:
                            msgGetScram(ref index);
                            break;

                        case 0x96:
                            msgSetPar(ref index);
                            break;

                        case 0x97:
                            msgGetPar(ref index);
                            break;

                        case 0x9D:
                            msgReset(ref index);
                            break;

                        case 0x9E:
                            msgProgram(ref index);
                            break;

                        case 0xA9:
                            msgSetSqlch(ref index);
                            break;

                        case 0xAA:
                            msgGetSqlch(ref index);
                            break;

                        case 0xAB:
                            msgSetMod(ref index);
                            break;

                        case 0xAC:
                            msgGetMod(ref index);
                            break;

                        case 0xC6:
                            msgGetRSSI(ref index);
                            break;

                        case 0xD0:
                            msgGetTemp(ref index);
                            break;

                        case 0xD3:
                            msgGetVolt(ref index);
                            break;

                        case 0xD4:
                            msgSetCSMA(ref index);
                            break;

                        case 0xD5:
                            msgGetCSMA(ref index);
                            break;

                        // Decimal labels: 240 is 0xF0, the answer to bandwidth set command 112,
                        // and 182 is 0xB6, the answer to get command 54. Like the hex labels, each
                        // reply ID is the request command plus 0x80.
                        case 240:
                            msgSetBandwidth(ref index);
                            break;

                        case 182:
                            msgGetBandwidth(ref index);
                            break;

                        case 0xB9:
                            msgSetFreq(ref index);
                            break;

                        case 0xBC:
                            msgGetFreq(ref index);
                            break;

                        // Setting start to -1 keeps the index == start test below from stopping
                        // the scan. Only this SOH byte is passed over, and scanning resumes at the
                        // next byte.
                        default:
                            MsgCounter.unKnown++;
                            unknownMessageID = b;
                            start = -1;
                            break;
                    }
                    // Only a handler that left index unmoved triggers this, meaning its frame is
                    // not complete yet. A checksum failure still advances index, so a corrupt
                    // frame is skipped rather than holding up the buffer.
                    if (index == start) break;
                }
                index++;
            } while (index < (RxBuffer.Length - 1));

            // Keeps the bytes from index on. After a stop, this is the partial frame starting at
            // its SOH; after a full scan it is at most the last byte, which may be the SOH of a
            // frame still arriving.
            int num2 = RxBuffer.Length - index;
            byte[] destinationArray = new byte[num2];
            Array.Copy(RxBuffer, index, destinationArray, 0, num2);
            RxBuffer = destinationArray;
        }

        /// <summary>
        /// Sums every byte between the SOH and the final checksum slot and returns 0xFF minus that
        /// sum, cut to a byte in the default unchecked context. For {SOH, 3, 5, x} the sum is 8 and
        /// the result 247; a sum of 300 gives -45, which wraps to 211. msgBase compares this with a
        /// received frame's last byte.
        /// </summary>
        private static byte CheckSum(byte[] message)
        {
            int num = 0;
            for (int i = 1; i < (message.Length - 1); i++)
            {
                num += message[i];
            }
            return (byte)(0xff - num);
        }

        /// <summary>
        /// Computes the same sum as CheckSum but writes the result into the last byte of an
        /// outgoing frame in place, so callers build the frame with a trailing 0 placeholder first.
        /// </summary>
        private static void CalculateCheckSum(byte[] message)
        {
            int num = 0;
            for (int i = 1; i < (message.Length - 1); i++)
            {
                num += message[i];
            }
            message[message.Length - 1] = (byte)(0xff - num);
        }

        #endregion

        #region Messages

        /// <summary>
        /// Answer to a baud-rate set: one status byte, and any non-zero value is reported as a
        /// rejection.
        /// </summary>
        private void msgSetBaud(ref int index)
        {
            MsgCounter.ansSetBaud++;
            byte[] bytes = msgBase(ref index, 1);
            if (((bytes != null) && (bytes[0] != 0)) && (StatusMessageReceived != null))
                StatusMessageReceived("Illegal baudrate selected");
        }

        /// <summary>
        /// Maps the device's baud code to a bit rate, the reverse of the Baudrate setter: 0 to
        /// 19200 (0x4b00), 1 to 9600, 2 to 4800, 3 to 2400, 4 to 1200, 8 to 38400, and anything
        /// else to 0. SettingsReceived fires only when the checksum matched.
        /// </summary>
        private void msgGetBaud(ref int index)
        {
            MsgCounter.getBaud++;
            byte[] bytes = msgBase(ref index, 1);
            if (bytes != null)
            {
                switch (bytes[0])
                {
                    case 0:
                        Settings.baudRate = 0x4b00;
                        break;

                    case 1:
                        Settings.baudRate = 0x2580;
                        break;

                    case 2:
                        Settings.baudRate = 0x12c0;
                        break;

                    case 3:
                        Settings.baudRate = 0x960;
                        break;

                    case 4:
                        Settings.baudRate = 0x4b0;
                        break;

                    case 8:
                        Settings.baudRate = 0x9600;
                        break;

                    default:
                        Settings.baudRate = 0;
                        break;
                }
                if (SettingsReceived != null) SettingsReceived();
            }
        }

        /// <summary>
        /// A non-zero status byte means the device refused the parity value.
        /// </summary>
        private void msgSetPar(ref int index)
        {
            MsgCounter.ansSetPar++;
            byte[] bytes = msgBase(ref index, 1);
            if (((bytes != null) && (bytes[0] != 0)) && (StatusMessageReceived != null))
                StatusMessageReceived("Illegal parity selected");
        }

        /// <summary>
        /// Codes 0, 1 and 2 give None, Even and Odd, matching the Parity setter; unrecognised codes
        /// fall back to None.
        /// </summary>
        private void msgGetPar(ref int index)
        {
            byte[] bytes = msgBase(ref index, 1);
            if (bytes != null)
            {
                switch (bytes[0])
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
                if (SettingsReceived != null) SettingsReceived();
            }
        }

        /// <summary>
        /// Status 1 and 2 are reported as two distinct channel errors; 0 and any other value
        /// produce no message.
        /// </summary>
        private void msgSetChan(ref int index)
        {
            MsgCounter.ansSetChan++;
            byte[] bytes = msgBase(ref index, 1);
            if (bytes != null)
            {
                switch (bytes[0])
                {
                    case 1:
                        if (StatusMessageReceived != null) StatusMessageReceived("Illegal channel number");
                        break;

                    case 2:
                        if (StatusMessageReceived != null) StatusMessageReceived("Channel not programmed");
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the raw channel byte without a range check, although the setter only sends values
        /// up to 31.
        /// </summary>
        private void msgGetChan(ref int index)
        {
            MsgCounter.getChan++;
            byte[] bytes = msgBase(ref index, 1);
            if (bytes != null)
            {
                Settings.channel = bytes[0];
                if (SettingsReceived != null) SettingsReceived();
            }
        }

        /// <summary>
        /// A non-zero status reports a rejected link speed.
        /// </summary>
        private void msgSetLink(ref int index)
        {
            MsgCounter.ansSetLink++;
            byte[] bytes = msgBase(ref index, 1);
            if (((bytes != null) && (bytes[0] != 0)) && (StatusMessageReceived != null))
                StatusMessageReceived("Illegal link speed selected");
        }

        /// <summary>
        /// Codes 2, 3 and 4 give 4800, 9600 and 19200, matching the LinkSpeed setter; other codes
        /// store 0.
        /// </summary>
        private void msgGetLink(ref int index)
        {
            MsgCounter.getLink++;
            byte[] bytes = msgBase(ref index, 1);
            if (bytes != null)
            {
                switch (bytes[0])
                {
                    case 2:
                        Settings.linkSpeed = 0x12c0;
                        break;

                    case 3:
                        Settings.linkSpeed = 0x2580;
                        break;

                    case 4:
                        Settings.linkSpeed = 0x4b00;
                        break;

                    default:
                        Settings.linkSpeed = 0;
                        break;
                }
                if (SettingsReceived != null) SettingsReceived();
            }
        }

        /// <summary>
        /// A non-zero status reports a rejected protocol.
        /// </summary>
        private void msgSetProt(ref int index)
        {
            MsgCounter.ansSetProt++;
            byte[] bytes = msgBase(ref index, 1);
            if (((bytes != null) && (bytes[0] != 0)) && (StatusMessageReceived != null))
                StatusMessageReceived("Illegal protocol selected");
        }

        /// <summary>
        /// Codes 0 to 10 map in order to the same AdlProtocol members the Protocol setter sends;
        /// anything else stores AdlProtocol.UnKnown.
        /// </summary>
        private void msgGetProt(ref int index)
        {
            MsgCounter.getProt++;
            byte[] bytes = msgBase(ref index, 1);
            if (bytes != null)
            {
                switch (bytes[0])
                {
                    case 0:
                        Settings.transmissionProtocol = AdlProtocol.TransparentEOTtimeout;
                        break;

                    case 1:
                        Settings.transmissionProtocol = AdlProtocol.TransparentEOTcharacter;
                        break;

                    case 2:
                        Settings.transmissionProtocol = AdlProtocol.Packet;
                        break;

                    case 3:
                        Settings.transmissionProtocol = AdlProtocol.Digipeater;
                        break;

                    case 4:
                        Settings.transmissionProtocol = AdlProtocol.FastAsynchronous;
                        break;

                    case 5:
                        Settings.transmissionProtocol = AdlProtocol.TrimMarkII;
                        break;

                    case 6:
                        Settings.transmissionProtocol = AdlProtocol.TrimTalk;
                        break;

                    case 7:
                        Settings.transmissionProtocol = AdlProtocol.Satel;
                        break;

                    case 8:
                        Settings.transmissionProtocol = AdlProtocol.TT450S;
                        break;

                    case 9:
                        Settings.transmissionProtocol = AdlProtocol.TrimMarkIII;
                        break;

                    case 10:
                        Settings.transmissionProtocol = AdlProtocol.TransparentFST;
                        break;

                    default:
                        Settings.transmissionProtocol = AdlProtocol.UnKnown;
                        break;
                }
                if (SettingsReceived != null) SettingsReceived();
            }
        }

        /// <summary>
        /// A non-zero status reports a rejected FEC setting.
        /// </summary>
        private void msgSetFec(ref int index)
        {
            MsgCounter.ansSetFEC++;
            byte[] bytes = msgBase(ref index, 1);
            if (((bytes != null) && (bytes[0] != 0)) && (StatusMessageReceived != null))
                StatusMessageReceived("Illegal FEC selected");
        }

        /// <summary>
        /// Only code 1 turns FEC on; 0 and unrecognised codes read as off.
        /// </summary>
        private void msgGetFec(ref int index)
        {
            MsgCounter.getFec++;
            byte[] bytes = msgBase(ref index, 1);
            if (bytes != null)
            {
                switch (bytes[0])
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
                if (SettingsReceived != null) SettingsReceived();
            }
        }

        /// <summary>
        /// A non-zero status reports a rejected scrambler setting.
        /// </summary>
        private void msgSetScram(ref int index)
        {
            MsgCounter.ansSetScram++;
            byte[] bytes = msgBase(ref index, 1);
            if (((bytes != null) && (bytes[0] != 0)) && (StatusMessageReceived != null))
                StatusMessageReceived("Illegal scrambler selected");
        }

        /// <summary>
        /// Code 0 reads as off and every other code, unrecognised ones included, as on, which is
        /// the opposite fallback to msgGetFec.
        /// </summary>
        private void msgGetScram(ref int index)
        {
            MsgCounter.getScram++;
            byte[] bytes = msgBase(ref index, 1);
            if (bytes != null)
            {
                switch (bytes[0])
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
                if (SettingsReceived != null) SettingsReceived();
            }
        }

        /// <summary>
        /// A non-zero status reports a rejected squelch level.
        /// </summary>
        private void msgSetSqlch(ref int index)
        {
            MsgCounter.ansSetSqlch++;
            byte[] bytes = msgBase(ref index, 1);
            if (((bytes != null) && (bytes[0] != 0)) && (StatusMessageReceived != null))
                StatusMessageReceived("Illegal squelch level selected");
        }

        /// <summary>
        /// Codes 0 to 3 run High, Moderate, Low, Off, matching the Squelch setter; unrecognised
        /// codes fall back to High.
        /// </summary>
        private void msgGetSqlch(ref int index)
        {
            MsgCounter.getSqlch++;
            byte[] bytes = msgBase(ref index, 1);
            if (bytes != null)
            {
                switch (bytes[0])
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
                if (SettingsReceived != null) SettingsReceived();
            }
        }

        /// <summary>
        /// Status 1 means a bad modulation code and 2 a modulation that does not fit the current
        /// link baud; only these two are reported.
        /// </summary>
        private void msgSetMod(ref int index)
        {
            MsgCounter.ansSetMod++;
            byte[] bytes = msgBase(ref index, 1);
            if (bytes != null)
            {
                switch (bytes[0])
                {
                    case 1:
                        if (StatusMessageReceived != null) StatusMessageReceived("Invalid modulation format code");
                        break;

                    case 2:
                        if (StatusMessageReceived != null)
                            StatusMessageReceived("Invalid modulation/link baud combination");
                        break;
                }
            }
        }

        /// <summary>
        /// Code 0 is GMSK and 1 four-level FSK, matching the Modulation setter; other codes store
        /// Unknown.
        /// </summary>
        private void msgGetMod(ref int index)
        {
            MsgCounter.getMod++;
            byte[] bytes = msgBase(ref index, 1);
            if (bytes != null)
            {
                switch (bytes[0])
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
                if (SettingsReceived != null) SettingsReceived();
            }
        }

        /// <summary>
        /// A non-zero status reports a rejected CSMA setting.
        /// </summary>
        private void msgSetCSMA(ref int index)
        {
            MsgCounter.ansSetCSMA++;
            byte[] bytes = msgBase(ref index, 1);
            if (((bytes != null) && (bytes[0] != 0)) && (StatusMessageReceived != null))
                StatusMessageReceived("Illegal CSMA selected");
        }

        /// <summary>
        /// Only codes 0 and 1 update Settings.CSMA. Other codes leave the previous value, but
        /// SettingsReceived still fires.
        /// </summary>
        private void msgGetCSMA(ref int index)
        {
            MsgCounter.getCSMA++;
            byte[] bytes = msgBase(ref index, 1);
            if (bytes != null)
            {
                switch (bytes[0])
                {
                    case 0:
                        Settings.CSMA = false;
                        break;

                    case 1:
                        Settings.CSMA = true;
                        break;
                }
                if (SettingsReceived != null) SettingsReceived();
            }
        }

        /// <summary>
        /// Answer to the frequency set: one status byte, and a non-zero value is reported as an
        /// illegal frequency.
        /// </summary>
        private void msgSetFreq(ref int index)
        {
            MsgCounter.ansSetFreq++;
            byte[] bytes = msgBase(ref index, 1);
            if (((bytes != null) && (bytes[0] != 0)) && (StatusMessageReceived != null))
                StatusMessageReceived("Illegal frequency");
        }

        /// <summary>
        /// Reads a five-byte payload: a status byte followed by the frequency as a big-endian
        /// 32-bit value. On a little-endian host, reversing all five bytes puts the four value
        /// bytes first in the order ToInt32 expects and moves the status byte to the end. For
        /// example, status 0 then 1A 2B 3C 4D gives 0x1A2B3C4D. A non-zero status leaves Settings
        /// unchanged and raises no event.
        /// </summary>
        private void msgGetFreq(ref int index)
        {
            byte[] bytes = msgBase(ref index, 5);
            if ((bytes != null) && (bytes[0] == 0))
            {
                Array.Reverse(bytes);
                Settings.Frequency = BitConverter.ToInt32(bytes, 0);
                if (SettingsReceived != null) SettingsReceived();
            }
        }

        /// <summary>
        /// A non-zero status reports a rejected bandwidth; this reply answers frame ID 112.
        /// </summary>
        private void msgSetBandwidth(ref int index)
        {
            MsgCounter.ansSetBandw++;
            byte[] bytes = msgBase(ref index, 1);
            if (((bytes != null) && (bytes[0] != 0)) && (StatusMessageReceived != null))
                StatusMessageReceived("Illegal Bandwidth selected");
        }

        /// <summary>
        /// Code 0 is 25 kHz and 1 is 12.5 kHz. Other codes leave the stored bandwidth unchanged,
        /// but SettingsReceived still fires.
        /// </summary>
        private void msgGetBandwidth(ref int index)
        {
            MsgCounter.getBandw++;
            byte[] bytes = msgBase(ref index, 1);
            if (bytes == null) return;
            switch (bytes[0])
            {
                case 0:
                    Settings.CHBandwidth = AdlBandwidth.kHz25_0;
                    break;

                case 1:
                    Settings.CHBandwidth = AdlBandwidth.kHz12_5;
                    break;
            }
            if (SettingsReceived != null) SettingsReceived();
        }

        /// <summary>
        /// Two payload bytes form a big-endian signed value scaled by 10, and reversing them suits
        /// BitConverter on a little-endian host. For example, 00 FA is 250 and is stored as 25.0.
        /// No event is raised; callers read Temperature.
        /// </summary>
        private void msgGetTemp(ref int index)
        {
            MsgCounter.getTemp++;
            byte[] bytes = msgBase(ref index, 2);
            if (bytes != null)
            {
                Array.Reverse(bytes);
                Temperature = BitConverter.ToInt16(bytes, 0)/10f;
            }
        }

        /// <summary>
        /// Same layout as the temperature reply but scaled by 100: 04 B0 is 1200 and is stored as
        /// 12.00. Only Voltage is updated, and no event is raised.
        /// </summary>
        private void msgGetVolt(ref int index)
        {
            MsgCounter.getTemp++;
            byte[] bytes = msgBase(ref index, 2);
            if (bytes != null)
            {
                Array.Reverse(bytes);
                Voltage = BitConverter.ToInt16(bytes, 0)/100f;
            }
        }

        /// <summary>
        /// Stores the big-endian signed value unscaled; FF 8A decodes to -118. No event fires, so
        /// callers read SignalStrength after DataReceived.
        /// </summary>
        private void msgGetRSSI(ref int index)
        {
            MsgCounter.getRSSI++;
            byte[] bytes = msgBase(ref index, 2);
            if (bytes != null)
            {
                Array.Reverse(bytes);
                signalStrength = BitConverter.ToInt16(bytes, 0);
            }
        }

        /// <summary>
        /// Answer to the reset command; a non-zero status is reported as a failed reset. Reset had
        /// already cleared command mode before the frame was sent.
        /// </summary>
        private void msgReset(ref int index)
        {
            MsgCounter.ansReset++;
            byte[] bytes = msgBase(ref index, 1);
            if (((bytes != null) && (bytes[0] != 0)) && (StatusMessageReceived != null))
                StatusMessageReceived("Reset failed");
        }

        /// <summary>
        /// Answer to the program command; a non-zero status is reported. The isProgramming flag is
        /// cleared only by the timer, not by this reply.
        /// </summary>
        private void msgProgram(ref int index)
        {
            MsgCounter.ansProg++;
            Byte[] array = msgBase(ref index, 1);
            if (array != null)
            {
                if (array[0] != 0)
                {
                    if (StatusMessageReceived != null) StatusMessageReceived("Program failed");
                }
            }
        }

        /// <summary>
        /// Extracts one frame made of SOH, ID, StatusBytes payload bytes and a checksum, starting
        /// at index. When the buffer is too short it returns null without moving index, which Parse
        /// takes as wait for more. Otherwise it checks the checksum, returns a copy of the payload
        /// or null on a mismatch, and in both cases moves index to the frame's last byte. With
        /// StatusBytes 1 at index 10, it needs bytes 10 to 13 and leaves index at 13.
        /// </summary>
        private byte[] msgBase(ref int index, int StatusBytes)
        {
            int num = 3 + StatusBytes;
            if ((index + num) > RxBuffer.Length) return null;
            byte[] bytes = new byte[num];
            for (int i = 0; i < num; i++)
            {
                bytes[i] = RxBuffer[index + i];
            }
            byte[] destinationArray;
            if (CheckSum(bytes) == bytes[num - 1])
            {
                destinationArray = new byte[StatusBytes];
                for (int j = 0; j < StatusBytes; j++) destinationArray[j] = bytes[2 + j];
            }
            else
            {
                // A mismatched frame still moves index below, so Parse passes over it instead of
                // retrying it.
                if (CheckSumError != null) CheckSumError();
                checkSumErrorID = bytes[1];
                cntCheckSumError++;
                destinationArray = null;
            }
            index += num - 1;
            return destinationArray;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Same test as IsOpen; Request uses this one to decide whether to write.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (serialConn == null) return false; else return serialConn.IsOpen;
            }
        }

        /// <summary>
        /// Reading returns whether the escape wait has finished. Setting true sends three 0x2B
        /// bytes and starts the timed wait; setting false sends a warm reset only if command mode
        /// is already on. Either way, on a closed port the setter only clears the flag.
        /// </summary>
        public Boolean CommandMode
        {
            get { return isCommandModeEnabled; }
            set
            {
                if (!IsConnected)
                {
                    isCommandModeEnabled = false;
                }
                else if (value)
                {
                    byte[] request = new byte[] {0x2B, 0x2B, 0x2B};
                    // The escape bytes are sent before isGoingIntoCommandMode is set, because
                    // Request drops every frame while that flag is true.
                    Request(request);
                    if (StatusMessageReceived != null) StatusMessageReceived("Going into command mode...");
                    isGoingIntoCommandMode = true;
                    requestTimer.Enabled = true;
                    // The counter is reset here, so each entry into command mode waits the full
                    // eight ticks.
                    cntCommandMode = 0;
                }
                else
                {
                    // Reset(1) is the warm reset. It also clears isCommandModeEnabled, stops the
                    // timer and raises CommandModeChanged(false), and it is refused while
                    // programming.
                    if (isCommandModeEnabled) Reset(1);
                }
            }
        }

        /// <summary>
        /// Direct switch for the timer. Turning it off stops every timed phase as well as RSSI
        /// polling, so a pending command-mode entry would not complete.
        /// </summary>
        public bool RequestTimer
        {
            get { if (requestTimer == null) return false; else return requestTimer.Enabled; }
            set
            {
                if (requestTimer != null)
                {
                    requestTimer.Enabled = value;
                    if (value && StatusMessageReceived != null) StatusMessageReceived("Timer enabled");
                    if (!value && StatusMessageReceived != null) StatusMessageReceived("Timer disabled");
                }
            }
        }

        public int BytesReceived
        {
            get
            {
                return nBytesReceived;
            }
        }

        public int SignalStrength
        {
            get
            {
                return signalStrength;
            }
        }

        public float Temperature { get; private set; }

        public float Voltage { get; private set; }

        /// <summary>
        /// Only channels 0 to 31 are sent, and only in command mode. After the set frame it
        /// requests the channel and frequency back, so Settings follow what the device reports.
        /// Channel 5 builds {SOH, 3, 5, 0}, and CalculateCheckSum fills in 255 minus 8, which is
        /// 247.
        /// </summary>
        public byte Channel
        {
	        get { return Settings.channel; }
	        set
	        {
                if ((value <= 31) & isCommandModeEnabled)
                {
                    byte[] request = new byte[] {SOH, 3, value, 0};
                    CalculateCheckSum(request);
                    Request(request);
                    // The message reports the requested value, not the device's answer, which
                    // arrives later through msgSetChan.
                    if (StatusMessageReceived != null) StatusMessageReceived("Channel set to " + value);
                    request = new byte[] {SOH, 4, 251};
                    Request(request);
                    request = new byte[] {SOH, 60, 195};
                    Request(request);
                }
                else
                {
                    if (!isCommandModeEnabled && StatusMessageReceived != null)
                        StatusMessageReceived("Channel not set (not in command mode)");
                    if (value > 31 && StatusMessageReceived != null)
                        StatusMessageReceived(string.Format("Channel not set (value>{0})", 31));
                }
	        }
        }

        /// <summary>
        /// Maps a bit rate to the device code: 1200 to 4, 2400 to 3, 4800 to 2, 9600 to 1, 19200 to
        /// 0, 38400 to 8. Any other value sends 0, the code for 19200. The getter keeps the old
        /// value until the read-back reply reaches msgGetBaud.
        /// </summary>
        public int Baudrate
        {
	        get { return Settings.baudRate; }
	        set
	        {
                if (isCommandModeEnabled)
	            {
	                byte[] request = new byte[] {SOH, 1, 0, 0};
	                switch (value)
	                {
	                    case 1200:
	                        request[2] = 4;
	                        break;
	                    case 2400:
	                        request[2] = 3;
	                        break;
	                    case 4800:
	                        request[2] = 2;
	                        break;
	                    case 9600:
	                        request[2] = 1;
	                        break;
	                    case 19200:
	                        request[2] = 0;
	                        break;
                        case 38400:
                            request[2] = 0x08;
                            break;
	                    default:
	                        request[2] = 0;
	                        break;
	                }
	                CalculateCheckSum(request);
	                Request(request);
	                request = new byte[] {SOH, 2, 253};
	                Request(request);
	            }
	        }
        }

        /// <summary>
        /// Accepts 4800, 9600 and 19200 as codes 2, 3 and 4; any other value sends 3, the 9600
        /// code. A read-back request follows the set frame.
        /// </summary>
        public int LinkSpeed
        {
	        get { return Settings.linkSpeed; }
	        set
	        {
                if (isCommandModeEnabled)
                {
                    byte[] request = new byte[] { SOH, 5, 0, 0 };
                    switch (value)
                    {
                        case 4800:
                            request[2] = 2;
                            break;
                        case 9600:
                            request[2] = 3;
                            break;
                        case 19200:
                            request[2] = 4;
                            break;
                        default:
                            request[2] = 3;
                            break;
                    }
                    CalculateCheckSum(request);
                    Request(request);
                    request = new byte[] { SOH, 6, 249 };
                    Request(request);
                }	
	        }
        }

	    /// <summary>
	    /// Read by requestTimer_Elapsed on each idle tick. Turning it off stops polling but leaves
	    /// the timer running for the timed phases.
	    /// </summary>
	    public bool AutoRequestRSSI { get; set; }

        /// <summary>
        /// The nested tests reduce to code 1 for true and 0 for false. The set frame uses command 9
        /// and is followed by get command 10 as a read-back.
        /// </summary>
        public Boolean ForwardErrorCorrection
        {
	        get { return Settings.forwardErrorCorrection; }
	        set
	        {
	            const bool flag = true;
                if (isCommandModeEnabled)
                {
                    byte[] request = new byte[] { SOH, 9, 0, 0 };
                    if (value == false)
                        request[2] = 0;
                    else
                    {
                        if (value == flag)
                            request[2] = 1;
                        else
                            request[2] = 0;
                    }
                    CalculateCheckSum(request);
                    Request(request);
                    request = new byte[] { SOH, 10, 245 };
                    Request(request);
                }
            }
        }

        /// <summary>
        /// Same 1 or 0 encoding as ForwardErrorCorrection, with set command 11 and read-back 12.
        /// </summary>
        public Boolean Scrambling
        {
	        get { return Settings.scrambling; }
	        set
	        {
	            const Boolean flag = true;
                if (isCommandModeEnabled)
                {
                    byte[] request = new byte[] { SOH, 11, 0, 0 };
                    if (value == false)
                        request[2] = 0;
                    else
                    {
                        if (value == flag)
                            request[2] = 1;
                        else
                            request[2] = 0;
                    }
                    CalculateCheckSum(request);
                    Request(request);
                    request = new byte[] { SOH, 12, 243 };
                    Request(request);
                }
	        }
        }

        /// <summary>
        /// Same 1 or 0 encoding, with set command 84 and read-back 85; the answer arrives as 0xD4.
        /// </summary>
        public Boolean CSMA
        {
	        get { return Settings.CSMA; }
	        set
	        {
	            const Boolean flag = true;
                if (isCommandModeEnabled)
                {
                    byte[] request = new byte[] { SOH, 84, 0, 0 };
                    if (value == false)
                        request[2] = 0;
                    else
                    {
                        if (value == flag)
                            request[2] = 1;
                        else
                            request[2] = 0;
                    }
                    CalculateCheckSum(request);
                    Request(request);
                    request = new byte[] { SOH, 85, 170 };
                    Request(request);
                }
		
	        }
        }

        /// <summary>
        /// Sends set command 57, a fixed byte 1, then the value big-endian. On a little-endian host
        /// GetBytes returns the low byte first, and the reversal puts the high byte at index 3. For
        /// example, 0x1A2B3C4D lands as 1A 2B 3C 4D at indices 3 to 6, with the checksum in slot 7
        /// computed over 57, 1 and all four value bytes.
        /// </summary>
        public int Frequency
        {
	        get { return Settings.Frequency; }
	        set
            {
                if (isCommandModeEnabled)
                {
                    byte[] request = new byte[] { SOH, 57, 1, 0, 0, 0, 0, 0 };
                    byte[] bytes = BitConverter.GetBytes(value);
                    Array.Reverse(bytes);
                    Array.Copy(bytes, 0, request, 3, 4);
                    CalculateCheckSum(request);
                    Request(request);
                    request = new byte[] { SOH, 60, 195 };
                    Request(request);
                }
            }
        }

        /// <summary>
        /// None, Even and Odd become 0, 1 and 2, and anything else sends 0. The read-back uses get
        /// command 23.
        /// </summary>
        public PdlParity Parity
        {
            get { return Settings.parity; }
            set
            {
                if (isCommandModeEnabled)
                {
                    byte[] request = new byte[] { SOH, 22, 0, 0 };
                    switch (value)
                    {
                        case PdlParity.None:
                            request[2] = 0;
                            break;
                        case PdlParity.Even:
                            request[2] = 1;
                            break;
                        case PdlParity.Odd:
                            request[2] = 2;
                            break;
                        default:
                            request[2] = 0;
                            break;
                    }
                    CalculateCheckSum(request);
                    Request(request);
                    request = new byte[] { SOH, 23, 232 };
                    Request(request);
                }
            }
        }

        /// <summary>
        /// High, Moderate, Low and Off become 0 to 3, and anything else sends 0, the High code. The
        /// read-back uses get command 42.
        /// </summary>
        public PdlSquelch Squelch
        {
            get { return Settings.squelch; }
            set
            {
                if (isCommandModeEnabled)
                {
                    byte[] request = new byte[] { SOH, 41, 0, 0 };
                    switch (value)
                    {
                        case PdlSquelch.High:
                            request[2] = 0;
                            break;
                        case PdlSquelch.Moderate:
                            request[2] = 1;
                            break;
                        case PdlSquelch.Low:
                            request[2] = 2;
                            break;
                        case PdlSquelch.Off:
                            request[2] = 3;
                            break;
                        default:
                            request[2] = 0;
                            break;
                    }
                    CalculateCheckSum(request);
                    Request(request);
                    request = new byte[] { SOH, 42, 213 };
                    Request(request);
                }

            }
        }

        /// <summary>
        /// Sends the protocol code with no read-back request and sets isChangingProtocol, so after
        /// its wait the timer re-enters command mode by sending the escape bytes again. The flag
        /// does not block Request, so the set frame itself goes out. The re-entry depends on the
        /// timer being enabled.
        /// </summary>
        public AdlProtocol Protocol
        {
	        get { return Settings.transmissionProtocol; }
	        set
	        {
                if (isCommandModeEnabled)
                {
                    byte[] request = new byte[] { SOH, 7, 0, 0 };
                    switch (value)
                    {
                        case AdlProtocol.TransparentEOTtimeout:
                            request[2] = 0;
                            break;
                        case AdlProtocol.TransparentEOTcharacter:
                            request[2] = 1;
                            break;
                        case AdlProtocol.Packet:
                            request[2] = 2;
                            break;
                        case AdlProtocol.Digipeater:
                            request[2] = 3;
                            break;
                        case AdlProtocol.FastAsynchronous:
                            request[2] = 4;
                            break;
                        case AdlProtocol.TrimMarkII:
                            request[2] = 5;
                            break;
                        case AdlProtocol.TrimTalk:
                            request[2] = 6;
                            break;
                        case AdlProtocol.Satel:
                            request[2] = 7;
                            break;
                        case AdlProtocol.TT450S:
                            request[2] = 8;
                            break;
                        case AdlProtocol.TrimMarkIII:
                            request[2] = 9;
                            break;
                        case AdlProtocol.TransparentFST:
                            request[2] = 10;
                            break;
                        default:
                            request[2] = 0;
                            break;
                    }
                    CalculateCheckSum(request);
                    isChangingProtocol = true;
                    Request(request);
                }
	        }
        }

        /// <summary>
        /// GMSK is 0 and four-level FSK 1; any other value sends 0. The read-back uses get command
        /// 44.
        /// </summary>
        public PdlModulation Modulation
        {
            get { return Settings.modemModulation; }
            set
            {
                if (isCommandModeEnabled)
                {
                    byte[] request = new byte[] { SOH, 43, 0, 0 };
                    switch (value)
                    {
                        case PdlModulation.GMSK:
                            request[2] = 0;
                            break;
                        case PdlModulation.FSK_4Level:
                            request[2] = 1;
                            break;
                        default:
                            request[2] = 0;
                            break;
                    }
                    CalculateCheckSum(request);
                    Request(request);
                    request = new byte[] { SOH, 44, 211 };
                    Request(request);
                }
            }
        }

        /// <summary>
        /// Unlike the other setters, the frame carries an extra byte 4 before the value and is five
        /// bytes long. The value sits at index 3, and the checksum covers 112, 4 and the value. A
        /// value other than the two known members leaves 0 in place, and the answer arrives as ID
        /// 240.
        /// </summary>
        public AdlBandwidth Bandwidth
        {
            get { return Settings.CHBandwidth; }
            set
            {
                if (isCommandModeEnabled)
                {
                    byte[] request = new byte[] { SOH, 112, 4, 0, 0 };
                    switch (value)
                    {
                        case AdlBandwidth.kHz25_0:
                            request[3] = 0;
                            break;
                        case AdlBandwidth.kHz12_5:
                            request[3] = 1;
                            break;
                    }
                    CalculateCheckSum(request);
                    Request(request);
                    request = new byte[] { SOH, 54, 201 };
                    Request(request);
                }
            }
        }
        #endregion
    }
}
