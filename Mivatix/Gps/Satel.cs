/*
 * Drives a serial device that reports field strength and frequency. Commands go out as ASCII
 * strings, and a 100 ms timer started by Connect sends polling requests and reads whatever bytes
 * have arrived. Parse appends those bytes to rxBuffer, looks for two three-byte reply tags, cuts
 * the reply around each tag into FieldStrength or the frequency field, and keeps only the bytes
 * after it. DataReceived fires after a tick's bytes are parsed, unless Parse throws. Connect or
 * ClearBuffer must run before Parse, because either one creates rxBuffer; Disconnect stops the
 * timer and closes the port.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Text;
using System.Timers;

namespace Mivatix.Gps
{
    public class Satel
    {
        private readonly ASCIIEncoding encoder;
        private readonly SerialPort serialPort;
        private readonly Timer serialPortTimer;
        /// <summary>
        /// Holds bytes received but not yet consumed. Parse appends new data here and replaces the
        /// buffer with the bytes that follow each matched reply. It is null until Connect or
        /// ClearBuffer sets it, and Parse reads its Length first, so calling Parse before either
        /// one throws.
        /// </summary>
        public byte[] rxBuffer;
        /// <summary>
        /// Holds the last frequency reply as parsed, with its three tag bytes at the end; the
        /// Frequency setter sends a command but never changes this field.
        /// </summary>
        private string frequency;

        public Satel()
        {   
            encoder = new ASCIIEncoding();
            serialPort = new SerialPort();

            // The handler runs every 100 ms, but only once Connect starts the timer; nothing polls
            // before that.
            serialPortTimer = new Timer(100);
            serialPortTimer.Elapsed += new ElapsedEventHandler(serialPortTimer_Elapsed);
        }

        public string FieldStrength { get; private set; }

        public string Frequency
        {
            get { return frequency; }
            set
            {
                // While the port is closed the value is dropped without error, and the getter
                // keeps returning the last parsed reply until a new one arrives.
                if (serialPort.IsOpen)
                {
                    // For this variant a channel command goes first, and the 100 ms pause on the
                    // calling thread separates it from the frequency command.
                    if (IsSatelM3TR1)
                    {
                        serialPort.Write("SL&C=" + value);
                        System.Threading.Thread.Sleep(100);
                    }

                    serialPort.Write("SL&F=" + value);
                }
            }
        }

        public SatelProtocol Protocol
        {
            set
            {
                if (serialPort.IsOpen)
                {
                    // The enum is sent as its integer value, so the command text depends on the
                    // enum's numbers, not its names.
                    serialPort.Write("SL@S=" + (int) value);
                }
            }
        }

        public SatelChannelSpacing ChannelSpacing
        {
            set
            {
                if (serialPort.IsOpen)
                {
                    serialPort.Write("SL&W=" + (int) value);
                }
            }
        }

        public bool IsOpen => serialPort.IsOpen;

        public bool AutoPollFieldStrength { get; set; }

        public bool AutoPollFrequency { get; set; }

        public bool IsSatelM3TR1 { get; set; }
 
        public event DataReceiveHandler DataReceived;

        private void serialPortTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (serialPort == null)
                return;
            if (!serialPort.IsOpen)
                return;

            // cntPolling cycles through 0 to 99. With a tick every 100 ms, field strength is
            // requested on every tick and frequency on every fifth tick, about every 500 ms.
            cntPolling = ++cntPolling % 100;
            if (AutoPollFieldStrength)
                RequestFieldStrength();
            if (AutoPollFrequency && cntPolling % 5 == 0)
                RequestFrequency();

            // Only bytes the port already holds are read; when none are waiting, Parse is skipped
            // and DataReceived is not raised.
            int numberOfBytes = serialPort.BytesToRead;
            if (numberOfBytes == 0)
                return;

            byte[] receivedBytes = new byte[numberOfBytes];
            // Read may return fewer bytes than BytesToRead gave; only those are parsed.
            Array.Resize(ref receivedBytes, serialPort.Read(receivedBytes, 0, numberOfBytes));

            // Any exception from Parse or from a DataReceived handler is only written to debug
            // output and is not passed on.
            try
            {
                Parse(receivedBytes);
                if (DataReceived != null)
                    DataReceived();
            }
            catch (Exception ex)
            {
                Debug.WriteLine($"Satel error: {ex.Message}");
            }
        }

        /// <summary>
        /// Returns 0 on every path. Results are published through FieldStrength, the frequency
        /// field and the counters.
        /// </summary>
        public int Parse(byte[] data)
        {
            // New bytes are joined after any tail left by earlier calls, so a reply split across
            // two reads is matched once both halves have arrived.
            byte[] tmp = new byte[rxBuffer.Length + data.Length];
            Array.Copy(rxBuffer, tmp, rxBuffer.Length);
            Array.Copy(data, 0, tmp, rxBuffer.Length, data.Length);
            rxBuffer = tmp;

            SL_Identifier id;
            int i = 0;
            // The scan examines positions up to Length - 4. In a buffer longer than three bytes, a
            // tag filling the last three bytes stays unmatched until more bytes are appended.
            do
            {
                // Three consecutive bytes form a 24-bit value, first byte highest, which is
                // checked against the SL_Identifier values.
                id = (SL_Identifier)(((rxBuffer[i] & 0xffff) << 16) | ((rxBuffer[i + 1] & 0xff) << 8) | rxBuffer[i + 2]);
                if (Enum.IsDefined(typeof(SL_Identifier), id))
                {
                    try
                    {
                        int startIndex = 0;
                        int subLength = 0;
                        switch (id)
                        {
                            case SL_Identifier.Freq:
                                // A frequency reply is taken as the 10 bytes before the tag plus
                                // the 3 tag bytes, 13 bytes in all. A tag fewer than 10 bytes into
                                // the buffer gives a negative start: that cut reply is dropped
                                // up to its tag's end and not taken.
                                startIndex = i - 10;
                                subLength = 13;
                                break;

                            case SL_Identifier.FStr:
                                // A minus sign four bytes before the tag means a shorter value
                                // field, so 7 bytes are taken from i-4. Otherwise 8 bytes are
                                // taken from i-5, a negative start for a reply cut by the buffer
                                // start, which is dropped like a cut frequency reply.
                                if (i >= 4 && rxBuffer[i - 4] == '-')
                                {
                                    startIndex = i - 4;
                                    subLength = 7;
                                }
                                else
                                {
                                    startIndex = i - 5;
                                    subLength = 8;
                                }
                                break;
                        }

                        byte[] sub = new byte[subLength];
                        // A reply always ends right after its tag: both cases give startIndex +
                        // subLength = i + 3, so rem gets exactly the Length - i - 3 bytes after
                        // the tag. Example: a Freq tag at i = 10 in a 20-byte buffer gives sub =
                        // bytes 0 to 12 and rem = bytes 13 to 19.
                        byte[] rem = new byte[rxBuffer.Length - startIndex - subLength];

                        int d = 0;
                        // Bytes before startIndex are skipped, so any unmatched data ahead of a
                        // reply is discarded with it.
                        foreach (byte b in rxBuffer)
                        {
                            if (d >= startIndex)
                            {
                                if ((d >= startIndex) && d < (startIndex + subLength))
                                {
                                    sub[d - startIndex] = b;
                                }
                                else
                                {
                                    rem[d - startIndex - subLength] = b;
                                }
                            }

                            d++;
                        }

                        switch (id)
                        {
                            case SL_Identifier.Freq:
                                cntFreqId++;
                                if (startIndex >= 0) frequency = encoder.GetString(sub);
                                break;

                            case SL_Identifier.FStr:
                                cntFStrId++;
                                if (startIndex >= 0) FieldStrength = encoder.GetString(sub);
                                break;
                        }

                        rxBuffer = rem;
                        // The buffer now starts after the reply, so scanning restarts from the
                        // beginning; the i++ below turns -1 into 0.
                        i = -1;
                    }
                    catch (Exception ex)
                    {
                        // A failure while cutting a reply returns at once. rxBuffer keeps the new
                        // bytes appended, and no reply is taken.
                        Console.WriteLine(ex.Message);
                        return 0;
                    }
                }

                cntUnknownId++;
                i++;
            }
            while (i < rxBuffer.Length - 3);

            // Without a match, bytes build up across calls; once more than 1000 are held, all of
            // them are discarded.
            if (rxBuffer.Length > 1000)
            {
                rxBuffer = new byte[0];
            }

            return 0;
        }

        public void RequestFieldStrength()
        {
            if (serialPort.IsOpen)
            {
                serialPort.Write("SL@R?");
            }
        }

        public void RequestFrequency()
        {
            if (serialPort.IsOpen)
            {
                serialPort.Write("SL&F?");
            }
        }

        public void Request(string message)
        {
            if (serialPort.IsOpen)
            {
                serialPort.Write(message);
            }
        }

        public void Program()
        {
            if (serialPort.IsOpen)
            {
                serialPort.Write("SL**>");
            }
        }

        /// <summary>
        /// Only a closed port is configured and opened, so a call while connected changes neither
        /// the port name nor the baud rate. The line is set to 8 data bits, no parity, one stop bit
        /// and no handshake.
        /// </summary>
        public void Connect(string Port, int baudrate)
        {
            if (!serialPort.IsOpen)
            {
                serialPort.PortName = Port;
                serialPort.BaudRate = baudrate;
                serialPort.Parity = System.IO.Ports.Parity.None;
                serialPort.DataBits = 8;
                serialPort.StopBits = System.IO.Ports.StopBits.One;
                serialPort.Handshake = System.IO.Ports.Handshake.None;

                try
                {
                    // The receive buffer is reset before opening, so bytes left from an earlier
                    // session are never parsed.
                    rxBuffer = new byte[0];
                    serialPort.Open();
                    serialPortTimer.Start();
                }
                catch (Exception ex)
                {
                    // The failure is rethrown as a plain Exception that carries only the message
                    // text, and the timer is not started.
                    throw new Exception($"Satel error: {ex.Message}");
                }
            }
        }

        public void ClearBuffer()
        {
            rxBuffer = new byte[0];
        }

        public void Disconnect()
        {
            if (serialPort.IsOpen)
            {
                // The timer is stopped first, so no new tick sends polling requests while the port
                // closes.
                serialPortTimer.Stop();
                serialPort.Close();
            }
        }

        /// <summary>
        /// Holds the tag values of the two replies Parse recognises; Enum.IsDefined filters out
        /// every other three-byte value.
        /// </summary>
        private enum SL_Identifier
        {
            Freq = 5064826,
            FStr = 6570605
        }

        public const int MINIMUM_FIELD_STRENGTH = -118;

        public const int MAXIMUM_FIELD_STRENGTH = -49;

        /// <summary>
        /// Goes up at each scan step in Parse, including the step right after a match.
        /// </summary>
        public int cntUnknownId;

        /// <summary>
        /// cntFStrId and cntFreqId count tags found, including cut replies whose value was not
        /// stored.
        /// </summary>
        public int cntFStrId;

        public int cntFreqId;

        /// <summary>
        /// A tick counter used only to space out frequency requests.
        /// </summary>
        private int cntPolling;
    }
}
