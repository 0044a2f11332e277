using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text;
using Mivatix.Common;

namespace Mivatix.Ext
{
    public class LFI : IExternalDevice
    {
        public LFI()
        {
            IsCanDevice = true;
        }

        protected override void ReadData()
        {
            throw new NotImplementedException();
        }

        protected override void WriteData(byte[] message)
        {
            throw new NotImplementedException();
        }

        protected override void StartAutoRequest()
        {
            throw new NotImplementedException();
        }

        public override void SendRatingCommand()
        {

        }
    }

    /// <summary>
    /// Connector to Rate Control Unit
    /// </summary>
    public class RCU : IExternalDevice
    {
        public RCU()
        {
            IsCanDevice = true;
        }

        protected override void ReadData()
        {
            throw new NotImplementedException();
        }

        protected override void WriteData(byte[] message)
        {
            throw new NotImplementedException();
        }

        protected override void StartAutoRequest()
        {
            throw new NotImplementedException();
        }

        public override void SendRatingCommand()
        {

        }
    }

    public class ZaltetixSC : IExternalDevice
    {
        public ZaltetixSC()
        {
            IsCanDevice = true;
        }

        protected override void ReadData()
        {
            throw new NotImplementedException();
        }

        protected override void WriteData(byte[] message)
        {
            throw new NotImplementedException();
        }

        protected override void StartAutoRequest()
        {
            throw new NotImplementedException();
        }

        public override void SendRatingCommand()
        {

        }
    }

    public class SelvodexCondor : IExternalDevice
    {
        public SelvodexCondor()
        {
            IsCanDevice = true;
        }

        protected override void ReadData()
        {
            throw new NotImplementedException();
        }

        protected override void WriteData(byte[] message)
        {
            throw new NotImplementedException();
        }

        protected override void StartAutoRequest()
        {
            throw new NotImplementedException();
        }

        public override void SendRatingCommand()
        {
            
        }
    }

    /// <summary>
    /// Communicate with Amatron Plus Spreader
    /// </summary>
    /// <remarks>
    /// ****************************************************
    /// PAC binary serial communication protocol documentation.
    /// ****************************************************
    /// </remarks>
    public class AmatronPlus : IExternalDevice
    {
        //Line Control Characters
        const byte STX = 0x02;
        const byte EOT = 0x04;
        const byte DLE = 0x10;

        private float MeasuredAppRate;
        private float AssignedAppRate;

        #region Pac Types

        /// <summary>
        /// Error types
        /// </summary>
        public enum ErrorType : byte
        {
            PAC_OK =        0x00,
            /// <summary>
            /// chksum error, the calculated chksum differs from in received chksum
            /// </summary>
            ERR_CHKSUM =    0x01,
            /// <summary>
            /// received PACCMD i not supported or received PACCMD has been blocked by user
            /// </summary>
            ERR_PACCMD =    0x02,
            /// <summary>
            /// received PACSEQ does not match
            /// </summary>
            ERR_PACSEQ =    0x03,
            /// <summary>
            /// received data length does not match predefined data length for the received PACCMD
            /// </summary>
            ERR_DATALEN =   0x04,
            /// <summary>
            /// request for machine version info cannot be performed cause the device type is not as expected
            /// </summary>
            ERR_DEV_TYPE =  0x05,
        }

        /// <summary>
        /// Packet Command types
        /// </summary>
        public enum PacCmdType : ushort
        {
            UNKNOWN = 0x0000,
            ERROR = 0x0400,

            /// <summary>
            /// request version info from the SPS
            /// </summary>
            VERSION = 0x0300,
            VERSION_REQ = 0x0301,

            /// <summary>
            /// send spreading pressure and pressure delta to the SPS
            /// </summary>
            MIN_PRESSURE = 0x0165,
            MIN_PRESSURE_REQ = 0x0265,
            MAX_PRESSURE = 0x0175,
            MAX_PRESSURE_REQ = 0x0275,

            /// <summary>
            /// send set spreading dosage to the SPS
            /// </summary>
            SET_VAL_DOSAGE = 0x0100,
            SET_VAL_DOSAGE_REQ = 0x0200,

            /// <summary>
            /// request actual values
            /// </summary>
            FACE_VAL_DOSAGE = 0x0120,
            FACE_VAL_DOSAGE_REQ = 0x0220,
            WORKING_WIDTH = 0x0140,
            WORKING_WIDTH_REQ = 0x0240,

            /// <summary>
            /// download task from the server and start task
            /// </summary>
            TASK_NO  = 0x0371,
            TASK_NO_REQ = 0x0370,
            START_TASK = 0x0380,
            START_TASK_RSP = 0x0381,

            /// <summary>
            /// stop task and logging
            /// </summary>
            STOP_TASK = 0x0390,
            STOP_TASK_RSP = 0x0391,

        }

        #endregion

        #region Properties

        /// <summary>
        /// Device ID
        /// </summary>
        public ushort DeviceID { get; set; }

        /// <summary>
        /// Error type
        /// </summary>
        public ErrorType Error { get; private set; }

        /// <summary>
        /// Packet command failure type
        /// </summary>
        public PacCmdType ErrorPacCmd { get; private set; }

        /// <summary>
        /// Checksum error counter
        /// </summary>
        public int CheckSumErrors { get; private set; }

        /// <summary>
        /// Measured application rate
        /// </summary>
        public override float ApplicationRate
        {
            // Reads return the last rate measured by the device, while writes only store the
            // target that SendRatingCommand sends. Reading back after a set does not return the
            // set value.
            get
            {
                return MeasuredAppRate;
            }
            set
            {
                AssignedAppRate = value;
            }
        }

        #endregion

        public AmatronPlus(byte deviceId)
        {
            DeviceID = deviceId;

            CheckSumErrors = 0;
        }

        protected override void ReadData()
        {
            int stx = 0, eot = 0;

            //find messages in input buffer
            while (FindMessage(InputBuffer, ref stx, ref eot))
            {
                //get message from input buffer
                byte[] msg = GetMessage(InputBuffer, stx, eot);
                //remove the stuffing bytes
                RemoveStuffingBytes(ref msg);

                //check if message is valid
                if (ValidateCheckSum(msg))
                {
                    switch (GetPacketId(msg))
                    {
                        case PacCmdType.ERROR:
                            ParseError(msg);

                            break;
                        case PacCmdType.VERSION:
                            ParseVersionInfo(msg);

                            break;
                        case PacCmdType.WORKING_WIDTH:
                            break;
                        case PacCmdType.SET_VAL_DOSAGE:
                            ParseSpreadRateSetValue(msg);

                            break;
                        case PacCmdType.FACE_VAL_DOSAGE:
                            ParseSpreadRateActualValue(msg);

                            break;
                        case PacCmdType.MIN_PRESSURE:
                            break;
                        case PacCmdType.MAX_PRESSURE:
                            break;
                        case PacCmdType.TASK_NO:
                            break;
                        case PacCmdType.START_TASK_RSP:
                            break;
                        case PacCmdType.STOP_TASK_RSP:
                            break;
                    }

                }
                else
                {
                    //Log checksum error
                    CheckSumErrors++;
                }

                //next find cycle prepare
                stx = eot + 1;
            }
        }

        protected override void WriteData(byte[] message)
        {
            if (SerialConn.IsOpen)
            {
                // The checksum has to be written before stuffing. The last byte of the unstuffed
                // message is the checksum slot, and stuffing afterwards both escapes the checksum
                // byte and adds the STX/EOT framing.
                CalculateChecksum(ref message);

                AddStuffingBytes(ref message);

                SerialConn.Write(message, 0, message.Length);
            }
        }

        protected override void StartAutoRequest()
        {

        }

        public override void SendRatingCommand()
        {
            //write SPS set value request
            WriteData(MsgSpreadRateSetValue(AssignedAppRate));
        }

        /// <summary>
        /// Locate start and stop bytes in PAC datastream
        /// </summary>
        /// <returns>true if found, false if not found</returns>
        private static bool FindMessage(byte[] buffer, ref int startIndex, ref int stopIndex)
        {
            // An empty buffer, or a start index at or past its end, means no further frame.
            if (buffer.Length == 0) return false;

            if (!(startIndex < buffer.Length)) return false;

            bool messageComplete = false;
            bool messageFound = false;


            //find packet start bits
            for (int i = startIndex; i < buffer.Length; i++)
            {
                //dle start uytes are stuffed before start and stop bytes if actual data value
                if (buffer[i] == STX)
                {
                    // An STX counts as a frame start only when it is not preceded by DLE, because
                    // AddStuffingBytes puts DLE in front of every STX, DLE and EOT data byte.
                    if (i == 0 || i > 0 && buffer[i - 1] != DLE)
                    {
                        messageFound = true;

                        //message start byte found
                        startIndex = i;
                        break;
                    }
                }
            }

            if (messageFound)
            {
                //find packet stop bits
                for (int i = startIndex; i < buffer.Length; i++)
                {
                    // A DLE escapes the byte after it, which is skipped with it, so a stuffed
                    // DLE before the EOT (e.g. a checksum of 0x10) does not hide the EOT.
                    if (buffer[i] == DLE) i++;
                    else if (buffer[i] == EOT)
                    {
                        messageComplete = true;

                        //message stop byte found
                        stopIndex = i;
                        break;
                    }
                }
            }

            return (messageFound && messageComplete);
        }

        /// <summary>
        /// Copy message from buffer
        /// </summary>
        static byte[] GetMessage(byte[] buffer, int startIndex, int stopIndex)
        {
            int msgSize = stopIndex - startIndex + 1;
            byte[] msg = new byte[msgSize];
            for (int i = 0; i < msgSize; i++)
            {
                msg[i] = buffer[startIndex + i];
            }
            return msg;
        }

        /// <summary>
        /// Get packet id from message
        /// </summary>
        /// <remarks>Note:: next packed is low byte first followed by high byte</remarks>
        static PacCmdType GetPacketId(byte[] message)
        {
            // The first two bytes of an unstuffed message hold the command id, low byte first. Ids
            // not in PacCmdType come back as UNKNOWN, so the switch in ReadData ignores them.
            PacCmdType id = (PacCmdType)((message[1] << 8) | message[0]);

            return (Enum.IsDefined(typeof(PacCmdType), id) ? id : PacCmdType.UNKNOWN);
        }

        /// <summary>
        /// Parse amatron error message
        /// </summary>
        private void ParseError(byte[] message)
        {
            // Bytes 3 and 4 hold the failing command id, low byte first. Byte 5 holds the error
            // code.
            ErrorPacCmd = (PacCmdType)((message[4] << 8) | message[3]);
            Error = (ErrorType)message[5];
        }

        private static void ParseVersionInfo(byte[] message)
        {

        }

        private static void ParseSpreadRateSetValue(byte[] message)
        {

        }

        private void ParseSpreadRateActualValue(byte[] message)
        {
            // Offset 6 is past the 6-byte header, the same layout MsgSpreadRateSetValue writes.
            MeasuredAppRate = BitConverter.ToSingle(message, 6);
        }

        /// <summary>
        /// Message Spread rate set value
        /// </summary>
        /// <remarks>Note:: packet id's are low byte first followed by high byte</remarks>
        private byte[] MsgSpreadRateSetValue(float val)
        {
            // Eleven bytes: 0-5 header, 6-9 the float rate, and 10 left zero for CalculateChecksum
            // to fill.
            byte[] message = new byte[11];

            message[0] = 0x00;  //Packetsequence low
            message[1] = 0x01;  //Packetsequence high
            message[2] = 0x07;  //Packetcommand low
            //Deviceaddress
            message[3] = (byte)(DeviceID & 0x00FF); //low first
            message[4] = (byte)((DeviceID >> 8) & 0x00FF);  //high after low

            message[5] = 0x00;  //Datalength

            // BitConverter uses the machine's byte order, so the float goes out little-endian on
            // usual x86 hosts. ParseSpreadRateActualValue reads it back the same way.
            Array.Copy(BitConverter.GetBytes(val), 0, message, 6, 4);   //spread rate to apply

            return message;
        }

        /// <summary>
        /// Calculate the two’s complement of the sum of all preceding bytes
        /// within package including STX
        /// NOTE: Original PAC documentation is wrong in this place, it'ld be correct to
        /// replace DEV_ID with CHECKSUM since we are calculating checksum not the DEV_ID
        /// </summary>
        private static void CalculateChecksum(ref byte[] message)
        {
            int sum = 0;

            int cs = message.Length - 1;

            // This sums every byte except the last, which is the checksum slot. The checksum makes
            // all bytes sum to zero modulo 256. For example, bytes summing to 0x1F3 give a
            // checksum of 0x0D.
            for (int i = 0; i < cs; i++)
            {
                sum += message[i];
            }

            //calculate two's complement
            message[cs] = (byte)((~sum + 1) & 0xFF);
        }

        /// <summary>
        /// Verify device is sending correct checksum byte
        /// </summary>
        static bool ValidateCheckSum(byte[] message)
        {
            int cs = message.Length - 1;
            
            // The copy leaves the last byte zero, then fills it with the expected checksum, so the
            // received message is never changed.
            byte[] msgTemp = new byte[message.Length];
            Array.Copy(message, msgTemp, cs);

            //Calculate two's complement of current message
            CalculateChecksum(ref msgTemp);

            //compare received cs to calculated cs
            return (msgTemp[cs] == message[cs]);
        }

        private static void AddStuffingBytes(ref byte[] message)
        {
            List<byte> msgList = new List<byte>();

            //restore STX
            msgList.Add(STX);

            for (int i = 0; i < message.Length; i++)
            {
                //add DLE for all STX, DLE and EOT bytes of actual data
                if ((message[i] == STX) || (message[i] == DLE) || (message[i] == EOT))
                {
                    msgList.Add(DLE);
                }
                //inject values
                msgList.Add(message[i]);
            }

            //restore EOT
            msgList.Add(EOT);

            //replace message with proper data types
            message = msgList.ToArray();
        }

        private static void RemoveStuffingBytes(ref byte[] message)
        {
            List<byte> msg = new List<byte>();

            // This skips the first and last bytes, the STX and EOT framing, and drops each escape
            // DLE but keeps the byte it escapes, so a stuffed DLE pair becomes one DLE.
            for (int i = 1; i < message.Length - 1; i++)
            {
                if (message[i] == DLE) i++;
                msg.Add(message[i]);
            }

            message = msg.ToArray();
        }

    }

    /// <summary>
    /// Communicate with Startec NHC controller
    /// </summary>
    /// <see cref="http://www.startec.pl/products.php/#"/>
    public class Startec : IExternalDevice
    {
        ushort AssignedAppRate = 0;
        ushort MeasuredAppRate = 0;
        ushort ActBoomWidth = 0;
        ushort ActGroundSpeed = 0;
        ushort ActGpsSpeed = 0;

        protected override void ReadData()
        {
            //verify we have a valid data package
            if (InputBuffer.Length < 64)
            {
                return;
            }

            //get checksum
            byte checksum = 0;
            // Only the first 64 bytes are checked. Their 8-bit sum must equal 0x55, and byte
            // addition wraps modulo 256.
            for (int i = 0; i < 64; i++)
            {
                checksum += InputBuffer[i];
            }

            //is checksum invalid
            if ((checksum & 0xFF) != 0x55)
            {
                return;
            }

            //reverse vitesse array
            Array.Reverse(InputBuffer, 0, 2);

            //act. Vitesse (1RŒOBŒY portion. L/ha)
            MeasuredAppRate = BitConverter.ToUInt16(InputBuffer, 0);
			
            //reverse Szerokosc Dawkowania Scola
            Array.Reverse(InputBuffer, 2, 2);

            //Szerokosc Dawkowania Scola
            ActBoomWidth = BitConverter.ToUInt16(InputBuffer, 2);

            //reverse Predkosc Wlkna Zlacza
            Array.Reverse(InputBuffer, 57, 2);

            //Predkosc Wlkna Zlacza
            ActGroundSpeed = BitConverter.ToUInt16(InputBuffer, 57);
        }

        protected override void WriteData(byte[] message)
        {
            if (SerialConn.IsOpen)
            {
                SerialConn.Write(message, 0, message.Length);
            }
        }

        protected override void StartAutoRequest()
        {
            //not supported
        }

        public override void SendRatingCommand()
        {
            byte[] speed = new byte[3];

            byte[] speedBytes = BitConverter.GetBytes(ActGpsSpeed);
            // The speed is sent high byte first: speedBytes from GetBytes is low byte first on
            // little-endian hosts, so the bytes are swapped.
            speed[0] = speedBytes[1];
            speed[1] = speedBytes[0];

            speed[2] = (byte)InhibitSignal;

            //calculate checksum
            byte[] bytes = new byte[15];

            bytes[0] = speed[0];
            bytes[1] = speed[1];
            bytes[2] = speed[2];

            byte[] rateBytes = BitConverter.GetBytes(AssignedAppRate);

            bytes[12] = rateBytes[1];
            bytes[13] = rateBytes[0];

            //calc checksum
            byte chk = 0x55;
            // The checksum starts at 0x55 and subtracts bytes 0-13, so all 15 bytes sum to 0x55
            // modulo 256, the same rule ReadData checks.
            for (int i = 0; i < 14; i++)
            {
                chk -= bytes[i];
            }
            bytes[14] = chk;

            WriteData(bytes);
        }

        public override float GroundSpeed
        {
            get
            {
                // The raw value is in hundredths. For example, 850 becomes 8.50.
                return ActGroundSpeed / 100.0f;
            }
            set
            {
                // The speed is sent in hundredths. For example, 12.34 becomes 1234. A cast to
                // UInt16 keeps only whole hundredths.
                ActGpsSpeed = (UInt16)(value * 100.0f);
            }
        }

        public override float ApplicationRate
        {
            get
            {
                return MeasuredAppRate;
            }
            set
            {
                AssignedAppRate = (UInt16)value;
            }
        }

        public override float BoomWidth
        {
            get
            {
                return ActBoomWidth / 100.0f;
            }
        }
    }

    public abstract class IExternalDevice
    {
        protected SerialPort SerialConn;
        protected byte[] InputBuffer;
        protected BinaryWriter binWriter;
        protected bool isLogging = false;
        protected bool isConnected;

        protected abstract void ReadData();
        protected abstract void WriteData(byte[] message);
        protected abstract void StartAutoRequest();

        public abstract void SendRatingCommand();

        protected IExternalDevice()
        {
            SerialConn = new SerialPort();
            SerialConn.DataReceived += new SerialDataReceivedEventHandler(SerialConn_DataReceived);
        }

        public event ExtDevEventHandler ConnectionChanged;

        /// <summary>
        /// Connect to device
        /// </summary>
        public bool Connect(string serialPort, int baudRate, StopBits stopBits)
        {
            // CAN devices open no serial port, and Connect only sets the flag.
            if (IsCanDevice)
            {
                isConnected = true;
                return isConnected;
            }
            else
            {
                // A port that is already open counts as success, and ConnectionChanged is not
                // raised again.
                if (!SerialConn.IsOpen)
                {
                    try
                    {
                        SerialConn.PortName = serialPort;
                        SerialConn.BaudRate = baudRate;
                        SerialConn.Parity = Parity.None;
                        SerialConn.DataBits = 8;
                        SerialConn.StopBits = stopBits;
                        SerialConn.Handshake = Handshake.None;
                        SerialConn.Open();
                        // Mono never raises DataReceived: a read loop calls the handler instead.
                        if (MivatixEnvironment.RunningPlatform == MivatixEnvironment.Platform.Linux)
                            new System.Threading.Thread(() => { try { while (SerialConn.IsOpen) if (SerialConn.BytesToRead > 0) SerialConn_DataReceived(SerialConn, EventArgs.Empty); else System.Threading.Thread.Sleep(20); } catch (Exception) { } }) { IsBackground = true }.Start();
                        // Auto-request runs only after Open succeeds. An exception thrown by it
                        // also makes Connect return false even though the port stays open.
                        StartAutoRequest();
                        if (ConnectionChanged != null) ConnectionChanged(true);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Disconnect external device
        /// </summary>
        public bool Disconnect()
        {
            // Unlike Connect, the CAN branch returns the new flag value, which is always false.
            if (IsCanDevice)
            {
                isConnected = false;
                return isConnected;
            }
            else
            {
                //close serial connection
                if (SerialConn.IsOpen)
                {
                    try
                    {
                        SerialConn.Close();
                        if (ConnectionChanged != null) ConnectionChanged(false);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                    return true;
                }
                else
                    return false;
            }
        }

        public void Dispose()
        {
            Disconnect();
            SerialConn.Dispose();
        }

        /// <summary>
        /// function that is called everytime data arrives on the serial port
        /// </summary>
        private void SerialConn_DataReceived(object sender, System.EventArgs e)
        {
            // The wait lets more of a packet arrive before BytesToRead is sampled. Each event
            // replaces InputBuffer, so a packet split across two events is parsed as two
            // fragments.
            System.Threading.Thread.Sleep(100);
            //Retrieve data from the stream into the byte array
            InputBuffer = new byte[SerialConn.BytesToRead];
            SerialConn.Read(InputBuffer, 0, InputBuffer.Length);
            if (isLogging) binWriter.Write(InputBuffer);

            ReadData();
        }

        public bool IsConnected
        {
            get
            {
                if (IsCanDevice)
                {
                    return isConnected;
                }
                else
                {
                    return SerialConn.IsOpen;
                }
            }
        }

        /// <summary>
        /// Can device or Serial device
        /// </summary>
        public bool IsCanDevice { get; set; }
        /// <summary>
        /// output : ground speed
        /// </summary>
        public virtual float GroundSpeed { get; set; }
        /// <summary>
        /// output : boom width
        /// </summary>
        public virtual float BoomWidth { get; set; }
        /// <summary>
        /// Measured application rate
        /// </summary>
        public virtual float ApplicationRate { get; set; }
        /// <summary>
        /// input : inhibit signal for start
        /// </summary>
        public virtual OnOffStatus InhibitSignal { get; set; }

    }

    /// <summary>
    /// Communicate to controller
    /// </summary>
    /// <see cref="http://www.kverneland.com/service_and_support/op/old_controllers/manuals_and_technical_information/op_drill_installation.aspx"/>
    public class Kverneland : IExternalDevice
    {
        float assignedAppRate;
        float measuredAppRate;
        readonly ASCIIEncoding nmeaEncoding;


        public Kverneland()
        {
            nmeaEncoding = new ASCIIEncoding();
        }

        protected override void ReadData()
        {
            // The whole buffer is decoded as one sentence. Only text up to the first '*' is used.
            string nmeaMsg = nmeaEncoding.GetString(InputBuffer);

            //remove checksum and delimiter
            int length = nmeaMsg.IndexOf('*');
            // A sentence with no '*' is ignored.
            if (length < 0) return;
            nmeaMsg = nmeaMsg.Remove(length);

            //split into values
            string[] values = nmeaMsg.Split(new[] { ',' });

            if (values[0].Equals("$RATE")) ParseRateMsg(values);
        }

        protected override void WriteData(byte[] message)
        {
            if (SerialConn.IsOpen)
            {
                SerialConn.Write(message, 0, message.Length);
            }
        }

        protected override void StartAutoRequest()
        {
            //not supported
        }

        public override void SendRatingCommand()
        {
            // InvariantCulture keeps a '.' as the decimal separator. The rate goes out with one
            // decimal, so 12.34 is sent as 12.3.
            string strMsg = string.Format(CultureInfo.InvariantCulture, "$RATE,{0:F1}*", assignedAppRate);

            string sentence = string.Format("{0}{1}\r\n", strMsg, CalculateChecksum(strMsg));

            //Kverneland uses proper ASCII encoding
            WriteData(nmeaEncoding.GetBytes(sentence));
        }

        /// <summary>
        /// Calculate checksum for NMEA output of Kverneland device
        /// </summary>
        private static string CalculateChecksum(string sentence)
        {
            // This is the NMEA XOR of every character between '$' and '*', written as two
            // uppercase hex digits.
            int checksum = 0;
            int i = 1;
            char[] chArr = sentence.ToCharArray();
            // The do-while loop needs at least one character after '$' before '*', which the
            // formatted sentence always has.
            do
            {
                checksum ^= chArr[i];
                i++;
            }
            while (chArr[i] != '*');
            return string.Format("{0:X2}", checksum);
        }

        private void ParseRateMsg(string[] values)
        {
            try
            {
                // A missing field or one that fails to parse is logged, and the previous measured
                // rate stays.
                measuredAppRate = float.Parse(values[1], CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public override float ApplicationRate
        {
            get
            {
                return measuredAppRate;
            }
            set
            {
                assignedAppRate = value;
            }
        }
    }

    /// <summary>
    /// LH5000v2 Class
    /// </summary>
    /// <see cref="http://www.lh5000.com/"/>
    public class LH5000v2 : IExternalDevice
    {
        #region LH5000v2 ENUMS

        /// <summary>
        /// ID Responses
        /// </summary>
        /// <remarks>LH5000v2 byte order is HIGH-Byte first</remarks>
        private enum IdType : ushort
        {
            PROM_VER_NR_ID = 0x005C,
            SERIEL_DOSERING_ID = 0x00D2,
            ACTUAL_WORK_WIDTH = 0x011E,
            ACTUAL_DOSE = 0x011F,
            ACTUAL_HA_TRIP = 0x0120,
            ACTUAL_IMPLEMENT_STATUS = 0x0121,
            ACTUAL_TIME_TRIP = 0x0122,
            DOSE_WIDTH_STATUS_RESPONSE = 0x0123,
        }

        /// <summary>
        /// ERROR Codes
        /// </summary>
        private enum ErrorType : byte
        {
            ID_OK = 0x00,
            DATA_LENGTH_FAILURE = 0x02,
            GENERAL_FAILURE = 0x10,
            IMPLEMENT_FAILURE = 0x11,
            DATA_FAILURE = 0x12,
            CHECKSUM_FAILURE = 0x20,
            COMPORT_FAILURE = 0x40,
            ID_FAILURE = 0x80
        }

        #endregion

        #region Local Variables

        /// <summary>
        /// application rate to be set
        /// </summary>
        private int desiredRating;
        /// <summary>
        /// actual application rate
        /// </summary>
        private int measuredRating;
        /// <summary>
        /// set implement working width
        /// </summary>
        private short boomWidth;
        /// <summary>
        /// hectares done
        /// </summary>
        private short hectareTrip;
        /// <summary>
        /// if true there are seeds being planted
        /// </summary>
        private bool implementStatus;
        /// <summary>
        /// device version number
        /// </summary>
        private short version;
        /// <summary>
        /// valid data field length
        /// </summary>
        private int dataLength;
        /// <summary>
        /// actual data field
        /// </summary>
        private byte[] dataField;

        /// <summary>
        /// Table of mapped message id or message identifier
        /// </summary>
        private IdType packetId;
        /// <summary>
        /// table of mapped error codes
        /// </summary>
        private ErrorType errorByte;

        /// <summary>
        /// rate units in seeds/ha (must remove decimal place)
        /// </summary>
        private readonly bool isBulbPlanter;

        #endregion

        #region Constructor

        ///<summary>
        /// LH5000v2 constructor
        ///</summary>
        /// <param name="bulbplanter">true if the implement is a bulb planter</param>
        public LH5000v2(bool bulbplanter)
        {
            isBulbPlanter = bulbplanter;
        }
        
        #endregion

        /// <summary>
        /// Read data method
        /// </summary>
        protected override void ReadData()
        {
            //note that lh5000 is a buffered stream
            if (InputBuffer.Length == 0)
                return;

            //processes byte[0] or the lh5000's data byte
            //convert ascii to error type
            errorByte = (ErrorType)InputBuffer[0];

            //if this is false there is nothing processing
            if (errorByte == ErrorType.ID_OK)
            {
                if (!(InputBuffer.Length < 3))
                {
                    // The 16-bit id comes high byte first and is swapped in place before reading.
                    Array.Reverse(InputBuffer, 1, 2);
                    packetId = (IdType)BitConverter.ToUInt16(InputBuffer, 1);
                }

                //local variable for checksum
                byte checksum = 0;

                if (!(InputBuffer.Length < 4))
                {
                    dataLength = InputBuffer[3];
                }
                // dataLength can still hold the value from an earlier packet when this one is
                // shorter than 4 bytes.
                if (!(InputBuffer.Length < 4 + dataLength))
                {
                    // The data field is reversed as a whole, turning the high-first field into the
                    // little-endian order BitConverter expects for 2- and 4-byte values.
                    Array.Reverse(InputBuffer, 4, dataLength);
                    dataField = new byte[dataLength];
                    Array.Copy(InputBuffer, 4, dataField, 0, dataLength);
                }

                //get the next byte after the data field is stored
                if (!(InputBuffer.Length < 4 + dataLength + 1))
                {
                    checksum = InputBuffer[4 + dataLength];
                }

                //check checksum validity
                if (ValidateCheckSum(checksum))
                {
                    ProcessData();
                }
            }
        }

        /// <summary>
        /// write specified bytes to outstream
        /// </summary>
        protected override void WriteData(byte[] message)
        {
            if (SerialConn.IsOpen)
            {
                SerialConn.Write(message, 0, message.Length);
            }
        }

        /// <summary>
        /// Send default request for ID data
        /// </summary>
        protected override void StartAutoRequest()
        {
            // This is a fixed request frame. Its last byte, 0x27, is the 8-bit sum of the first
            // four.
            WriteData(new byte[] { 0x23, 0x01, 0x01, 0x02, 0x27 });
        }

        /// <summary>
        /// Send rating command
        /// </summary>
        public override void SendRatingCommand()
        {
            //Get the 4 bytes of our integer rate in order
            var dataBytes = BitConverter.GetBytes(desiredRating);

            //Start with the Header byte, Sender's device ID, packet length
            byte chksum = 0xD6;

            //Add all the data bytes to the chechsum
            chksum += dataBytes[0];
            chksum += dataBytes[1];
            chksum += dataBytes[2];
            chksum += dataBytes[3];

            // The rate goes out in BitConverter order, low byte first on little-endian hosts,
            // although replies are read high byte first.
            byte[] bytes = { 0xD2, 0x00, 0x04, dataBytes[0], dataBytes[1], dataBytes[2], dataBytes[3], chksum };
            WriteData(bytes);
        }

        /// <summary>
        /// Check the validity of Data field check sum
        /// </summary>
        private bool ValidateCheckSum(byte checksum)
        {
            byte dataCheck = 0;
            // The checksum covers bytes 0, 1 and 3 and the data bytes, but not byte 2. It is
            // summed from the buffer after the reversals, and since addition is order-independent,
            // reversing does not change the sum.
            if (!(InputBuffer.Length < 2))
            {
                //get DataCheck
                dataCheck = InputBuffer[0];
                dataCheck += InputBuffer[1];
            }
            if (!(InputBuffer.Length < 4))
                dataCheck += InputBuffer[3];

            //get DataCheck
            if (!(InputBuffer.Length < 4 + dataLength))
            {
                for (int i = 0; i < dataLength; i++)
                {
                    dataCheck += InputBuffer[4 + i];
                } 
            }
 	        return dataCheck == checksum;
        }

        /// <summary>
        /// Process valid data from input buffer
        /// </summary>
        private void ProcessData()
        {
            // Each value is kept only when the data length matches its type size, so a malformed
            // packet cannot read past dataField.
            switch (packetId)
            {
                case IdType.PROM_VER_NR_ID:
                    if (dataLength == 2)
                        version = BitConverter.ToInt16(dataField, 0);
                    break;
                case IdType.ACTUAL_WORK_WIDTH:
                    if (dataLength == 2)
                        boomWidth = BitConverter.ToInt16(dataField, 0);
                    break;
                case IdType.ACTUAL_DOSE:
                    if (dataLength == 4)
                        measuredRating = BitConverter.ToInt32(dataField, 0);
                    break;
                case IdType.ACTUAL_HA_TRIP:
                    if (dataLength == 2)
                        hectareTrip = BitConverter.ToInt16(dataField, 0);
                    break;
                case IdType.ACTUAL_IMPLEMENT_STATUS:
                    if (dataLength == 1)
                        implementStatus = Convert.ToBoolean(dataField[0]);
                    break;
                case IdType.ACTUAL_TIME_TRIP:
                    //not needed
                    break;
            }
        }

        /// <summary>
        /// Speed not supported during auto rating
        /// </summary>
        public override float GroundSpeed
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Application rate
        /// </summary>
        public override float ApplicationRate
        {
            get
            {
                if (isBulbPlanter)
                    return measuredRating;
                else
                    return measuredRating / 1000.0f; 
            }
            set
            {
                // Bulb planters use whole units. Other planters scale by 1000, so 2.5 becomes
                // 2500, and the getter divides by the same factor.
                desiredRating = isBulbPlanter ? (int)value : (int)(value * 1000.0f);
            }
        }

        /// <summary>
        /// Boom with
        /// </summary>
        public override float BoomWidth
        {
            get
            {
                // The width comes in hundredths. For example, 1200 becomes 12.00.
                return boomWidth / 100.0f;
            }
        }
        /// <summary>
        /// Software version number
        /// </summary>
        public int Version
        {
            get
            {
                // Reading the version sends a request but returns the value cached from an earlier
                // reply. The new answer arrives later through ReadData.
                WriteData(new byte[] { 0x5C, 0x00, 0x00, 0x5C });
                return version;
            }
        }
    }

    /// <summary>
    /// RavenSCS4000 Class
    /// </summary>
    /// <see cref="http://www.gpsag-store.com/datasheets/sensors-manuals/SCS4000_User_Manual.pdf"/>
    public class RavenSCS4000 : IExternalDevice
    {
        /// <summary>
        /// application rate set value
        /// </summary>
        private int desiredRating;
        
        /// <summary>
        /// measured application rate
        /// </summary>
        private int measuredRating;

        protected override void ReadData()
        {

        }

        protected override void WriteData(byte[] message)
        {
            if (SerialConn.IsOpen)
            {
                SerialConn.Write(message, 0, message.Length);
            }
        }

        protected override void StartAutoRequest()
        {

        }

        public override void SendRatingCommand()
        {
            if (SerialConn.IsOpen)
            {
                // The rate is sent in tenths. For example, 12.5 set through ApplicationRate goes
                // out as 125.
                SerialConn.Write(string.Format("$R,RC,{0},0,0\r\n", desiredRating));
            }
        }

        public override float ApplicationRate
        {
            get
            {
                return measuredRating / 10.0f;
            }
            set
            {
                desiredRating = (int)(value * 10);
            }
        }
    }

    /// <summary>
    /// Communicate with TeeJet844e controller
    /// </summary>
    /// <see cref="http://www.teejet.com/pdf/controllers/844e.pdf"/>
    public class TeeJet844e : IExternalDevice
    {
        ushort AssignedAppRate = 0;
        ushort MeasuredAppRate = 0;
        ushort ActBoomWidth = 0;
        ushort ActGroundSpeed = 0;

        protected override void ReadData()
        {
            //verify we have a valid data package
            if (InputBuffer.Length < 64)
            {
                return;
            }

            //get checksum
            byte checksum = 0;
            for (int i = 0; i < 64; i++)
            {
                checksum += InputBuffer[i];
            }

            //is checksum invalid
            if ((checksum & 0xFF) != 0x55)
            {
                return;
            }

            //reverse vitesse array
            Array.Reverse(InputBuffer, 0, 2);

            //act. Vitesse (1RŒOBŒY portion. L/ha)
            MeasuredAppRate = BitConverter.ToUInt16(InputBuffer, 0);

            //reverse Szerokosc Dawkowania Scola
            Array.Reverse(InputBuffer, 2, 2);

            //Szerokosc Dawkowania Scola
            ActBoomWidth = BitConverter.ToUInt16(InputBuffer, 2);

            //reverse Predkosc Wlkna Zlacza
            Array.Reverse(InputBuffer, 57, 2);

            //Predkosc Wlkna Zlacza
            ActGroundSpeed = BitConverter.ToUInt16(InputBuffer, 57);
        }

        protected override void WriteData(byte[] message)
        {
            if (SerialConn.IsOpen)
            {
                SerialConn.Write(message, 0, message.Length);
            }
        }

        protected override void StartAutoRequest()
        {

        }
        /// <summary>
        /// Set application Rate
        /// </summary>
        public override void SendRatingCommand()
        {
            //calculate checksum
            byte[] bytes = new byte[15];
            // This uses the same rule as Startec: all 15 bytes sum to 0x55. Bytes 0-11 stay zero
            // here.
            byte chk = 0x55;

            byte[] rateBytes = BitConverter.GetBytes(AssignedAppRate);

            bytes[12] = rateBytes[1];
            bytes[13] = rateBytes[0];

            //calc checksum
            for (int i = 0; i < 14; i++)
            {
                chk -= bytes[i];
            }
            bytes[14] = chk;

            WriteData(bytes);
        }

        /// <summary>
        /// ground speed
        /// </summary>
        public override float GroundSpeed
        {
            get
            {
                return ActGroundSpeed / 100.0f;
            }
        }

        /// <summary>
        /// app rate to apply
        /// </summary>
        public override float ApplicationRate
        {
            get
            {
                // The measured rate is the raw 16-bit value with no scaling, while the setter
                // drops the fraction.
                return MeasuredAppRate;
            }
            set
            {
                AssignedAppRate = (UInt16)value;
            }
        }

        /// <summary>
        /// spreader width
        /// </summary>
        public override float BoomWidth
        {
            get
            {
                return ActBoomWidth / 100.0f;
            }
        }
    }

    /// <summary>
    /// Method with a custom signature
    /// </summary>
    public delegate void ExtDevEventHandler(bool isConnected);
}
