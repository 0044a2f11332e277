/*
 * Streams differential corrections from an NTRIP caster to a serial port while reporting the
 * receiver's position back to the caster. Connect resolves the caster address and starts a
 * background connect. Once the socket is up, the completion handler sends the GET request with
 * Basic credentials, opens the serial port and starts two timers. Every 500 ms the NTRIP timer
 * forwards received bytes to the serial port and, every TxInterval seconds, hands a GGA sentence
 * to the transmit worker, while a one-second timer turns the receive count into a bit rate. A
 * static caster table lets callers look up casters and mount-point streams by country and name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Timers;

using Mivatix.Common;
using Mivatix.Crs;

namespace Mivatix.Gps
{
    public partial class NTRIP : IDisposable
    {
        #region Constructor

        /// <summary>
        /// Sets up the serial output port at 19200 baud, the 500 ms and 1000 ms timers and both
        /// workers, but opens and starts none of them; nothing connects until Connect. A missing
        /// serial port does not throw here, but it sets a flag that makes every later Connect
        /// throw.
        /// </summary>
        public NTRIP(IReceiver gpsReceiver, string ntripPort, bool logging)
        {
            myGpsReceiver = gpsReceiver;
            NetworkInstance = (byte)1;
            TxInterval = DEFAULT_TX_INTERVAL;
            // NTRIP serial output port
            myNtripPort = new SerialPort(ntripPort, 19200);
            // NTRIP timer
            ntripTimer = new System.Timers.Timer(500);
            ntripTimer.Elapsed += new ElapsedEventHandler(ntripTimer_Elapsed);
            // kbit/s timer
            bpsTimer = new System.Timers.Timer(1000);
            bpsTimer.Elapsed += new ElapsedEventHandler(bpsTimer_Elapsed);
            // Connect worker process
            myConnectWorker = new BackgroundWorker();
            myConnectWorker.DoWork += new DoWorkEventHandler(myConnectWorker_DoWork);
            myConnectWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(myConnectWorker_RunWorkerCompleted);
            // Transmit worker process
            myTransmitWorker = new BackgroundWorker();
            myTransmitWorker.DoWork += new DoWorkEventHandler(myTransmitWorker_DoWork);
            // ASCII encoder
            myAsciiEncoder = new ASCIIEncoding();

            if (logging)
            {
                int i = 0;
                string fileName;
                string mivatixLog = MivatixEnvironment.GetFolderPath(MivatixEnvironment.DiagnosticFolder.Debug);
                // Picks the first unused name in the debug diagnostics folder (ntrip_1.log,
                // ntrip_2.log and so on), so logs from earlier instances are kept.
                do
                {
                    fileName = Path.Combine(mivatixLog, string.Format("ntrip_{0}.log", ++i));
                } while (File.Exists(fileName));
                myFileStream = new System.IO.FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write);
                myStreamWriter = new System.IO.StreamWriter(myFileStream);
                // This is set only after the writer exists, because both WriteLogMessage overloads
                // use the writer whenever the flag is true.
                logDiagnostics = true;
            }

            // The configured port name must exactly equal one of the names the system reports,
            // using string Equals (ordinal and case-sensitive).
            bool ok = Array.Exists<string>(SerialPort.GetPortNames(), delegate(string s)
            { return s.Equals(myNtripPort.PortName); });
            if (ok == false)
            {   // Port (still) does not exist
                flgInvalidNtripOutputPort = true;
                WriteLogMessage("NTRIP serial output port does not exist!");
            }
        }

        #endregion

        #region NTRIP settings

        /// <summary>
        /// A process-wide caster table filled once by the static constructor; the lookups below
        /// take the first matching entry, so list order decides between entries that share a name.
        /// </summary>
        public static List<NtripCaster> Casters { get; set; }

        // Static constructor
        static NTRIP()
        {
            // The first entry is the user-defined caster, with an empty address, port 2101 and one
            // unnamed stream. Some names appear more than once with different countries or ports,
            // such as CASTER_NAME_MOVERTK for CountryCode.NL on 2101 and CountryCode.BE on 2102,
            // so lookups need the country to tell them apart.
            Casters = new List<NtripCaster>();

            // User defined caster
            Casters.Add(new NtripCaster
            {
                Country = CountryCode.Undefined,
                Name = CASTER_NAME_USER_DEEFINED,
                Address = "",
                Port = 2101,

                Streams = new List<NtripStream> { new NtripStream { Name = "", Type = NtripSolutionType.VRS, DiCo = DiffCorrType.RTCMv3, GlonassSupport = false } }
            });

            // Flanders
            Casters.Add(new NtripCaster()
            {
                Country = CountryCode.BE,
                Name = CASTER_NAME_FLEPOS,
                Address = "ntrip.flepos.be",
                Port = 2103,

                Streams = new List<NtripStream>()
                {
                    new NtripStream { Name="FLEPOSVRS31",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=false },
                    new NtripStream { Name="FLEPOSVRS31GLO",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=true },

                    new NtripStream { Name="FLEPOSNRS31",   Type=NtripSolutionType.FKP, DiCo=DiffCorrType.RTCMv3, GlonassSupport=false },
                    new NtripStream { Name="FLEPOSNRS31GLO",   Type=NtripSolutionType.FKP, DiCo=DiffCorrType.RTCMv3, GlonassSupport=true }
                }
            });

            // Flanders - W-GPS
            Casters.Add(new NtripCaster()
            {
                Country = CountryCode.BE,
                Name = CASTER_NAME_FLEPOS_W,
                Address = "ntrip.flepos.be",
                Port = 2103,

                Streams = new List<NtripStream>()
                {
                    new NtripStream { Name="FLEPOSVRS31",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=false },
                    new NtripStream { Name="FLEPOSVRS31GLO",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=true },

                    new NtripStream { Name="FLEPOSNRS31",   Type=NtripSolutionType.FKP, DiCo=DiffCorrType.RTCMv3, GlonassSupport=false },
                    new NtripStream { Name="FLEPOSNRS31GLO",   Type=NtripSolutionType.FKP, DiCo=DiffCorrType.RTCMv3, GlonassSupport=true }
                }
            });

            // New Flanders
            Casters.Add(new NtripCaster()
             {
                 Country = CountryCode.BE,
                 Name = CASTER_NAME_FLEPOS_3,
                 Address = "flepos.vlaanderen.be",
                 Port = 2101,

                 Streams = new List<NtripStream>()
                {
                    new NtripStream { Name="FLEPOSVRS31GR", Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=true },
                    new NtripStream { Name="FLEPOSNRS31GR", Type=NtripSolutionType.FKP, DiCo=DiffCorrType.RTCMv3, GlonassSupport=true }
                }
             });

            // Wallonia
            Casters.Add(new NtripCaster()

            {
                Country = CountryCode.BE,
                Name = CASTER_NAME_WALCORS,
                Address = "157.164.253.36",
                Port = 8083,

                Streams = new List<NtripStream>()
                {
                    new NtripStream { Name="VRS31G",    Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=false },
                    new NtripStream { Name="VRS31GG",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=true }
                }

            });

            // TOPNET
            Casters.Add(new NtripCaster()
            {
                Country = CountryCode.GB,
                Name = CASTER_NAME_TOPNET,
                Address = "94.236.29.170",
                Port = 2101,

                Streams = new List<NtripStream>()
                {
                    new NtripStream { Name="VRS_GG_RTCM3",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=true },
                    new NtripStream { Name="VRS_GG_CRM+",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.CMR, GlonassSupport=true }
                }
            });

            // Move-RTK
            Casters.Add(new NtripCaster()
            {
                Country = CountryCode.NL,
                Name = CASTER_NAME_MOVERTK,
                Address = "ntrip.movertk.nl",
                Port = 2101,

                Streams = new List<NtripStream>()
                {
                    new NtripStream { Name="VRS_GG_RTCM3.0",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=true },
                    new NtripStream { Name="VRS_GG_RTCM3.1",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=false },
                    new NtripStream { Name="VRS_G_RTCM3.0",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=false }
                }
            });

            // Netherlands - Move-RTK
            Casters.Add(new NtripCaster()
            {
                Country = CountryCode.NL,
                Name = CASTER_NAME_MOVERTK_2,
                Address = "62.132.218.212",
                Port = 2101,

                Streams = new List<NtripStream>()
                {
                    new NtripStream { Name="VRS_GG_RTCM3.0",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=true },
                    new NtripStream { Name="VRS_GG_RTCM3.1",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=false },
                    new NtripStream { Name="VRS_G_RTCM3.0",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=false }
                }
            });

            // Move-RTK
            Casters.Add(new NtripCaster()
            {
                Country = CountryCode.BE,
                Name = CASTER_NAME_MOVERTK,
                Address = "ntrip.movertk.nl",
                Port = 2102, 

                Streams = new List<NtripStream>()
                {
                    new NtripStream { Name="VRS_GG_RTCM3.0",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=true },
                    new NtripStream { Name="VRS_GG_RTCM3.1",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=false },
                    new NtripStream { Name="VRS_G_RTCM3.0",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=false },
                    new NtripStream { Name="NEA_G_CMR",   Type=NtripSolutionType.FKP, DiCo=DiffCorrType.CMR, GlonassSupport=false }
                }
            });

            // FarmRTK
            Casters.Add(new NtripCaster()
            {
                Country = CountryCode.DE,
                Name = CASTER_NAME_FARMRTK,
                Address = "caster.farmrtk.eu",
                Port = 2102,

                Streams = new List<NtripStream>()
                {
                    new NtripStream { Name="FARMRTK-DE-31",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=true }
                }
            });

            // Leica
            Casters.Add(new NtripCaster()
            {
                Country = CountryCode.DK,
                Name = CASTER_NAME_LEICA,
                Address = "87.54.19.195",
                Port = 10300,

                Streams = new List<NtripStream>()
                {
                    new NtripStream { Name="CMR-VRS",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.CMR, GlonassSupport=false },
                    new NtripStream { Name="VRS",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=true },
                }
            });

            // DrivenBy
            Casters.Add(new NtripCaster()
            {
                Country = CountryCode.BE,
                Name = CASTER_NAME_DRIVENBY,
                Address = "be.nrtk.eu",
                Port = 7801,

                Streams = new List<NtripStream>()
                {
                    new NtripStream { Name="VRS31G",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=false },
                    new NtripStream { Name="VRS31GG",  Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=true },
                    new NtripStream { Name="NEAR31G",  Type=NtripSolutionType.FKP, DiCo=DiffCorrType.RTCMv3, GlonassSupport=false },
                    new NtripStream { Name="NEAR31GG", Type=NtripSolutionType.FKP, DiCo=DiffCorrType.RTCMv3, GlonassSupport=true }
                }
            });

            // Leica
            Casters.Add(new NtripCaster()
            {
                Country = CountryCode.DE,
                Name = CASTER_NAME_LEICA,
                Address = "de.nrtk.eu",
                Port = 7803,

                Streams = new List<NtripStream>()
                {
                    new NtripStream { Name="01-AG-RTCM3-iMAX-GG",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=true },
                    new NtripStream { Name="02-AG-RTCM3-virtRef-GG",Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=true },
                    new NtripStream { Name="03-AG-CMR+-virtRef-GG",  Type=NtripSolutionType.VRS, DiCo=DiffCorrType.CMR, GlonassSupport=true }
                }
            });

            // SPS-Lux
            Casters.Add(new NtripCaster()
            {
                Country = CountryCode.LU,
                Name = CASTER_NAME_SPSLUX,
                Address = "194.154.205.60",
                Port = 5005, 

                Streams = new List<NtripStream>()
                {
                    new NtripStream { Name="kiosquegg",   Type=NtripSolutionType.FKP, DiCo=DiffCorrType.RTCMv3, GlonassSupport=true },
                    new NtripStream { Name="cmr+",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.CMR, GlonassSupport=true }
                }
            });

            // Soil Essentials
            Casters.Add(new NtripCaster()
            {
                Country = CountryCode.GB,
                Name = CASTER_NAME_SE,
                Address = "78.31.109.33",
                Port = 2101,

                Streams = new List<NtripStream>()
                {
                    new NtripStream { Name="SEauto",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.CMR, GlonassSupport=false },
                    new NtripStream { Name="SEautoRTCM",   Type=NtripSolutionType.VRS, DiCo=DiffCorrType.RTCMv3, GlonassSupport=false }
                }
            });
        }

        #endregion

        #region Public methods and attributes

        /// <summary>
        /// Raised after a successful connect and at the end of every Disconnect, including one
        /// called from the transmit worker after a send error, so handlers may run on a background
        /// thread.
        /// </summary>
        public event EventHandler ConnectionChanged;

        /// <summary>
        /// Checks the inputs and starts an asynchronous connect, then returns before the socket is
        /// connected; success shows only through ConnectionChanged or IsConnected. A missing
        /// receiver, an invalid serial port, or an empty username or password throws before any
        /// network call.
        /// </summary>
        public void Connect(NtripSettings.NtripConnectionDetails settings, string useragent)
        {
            if (myGpsReceiver == null) throw new Exception("GPS receiver not set");
            if (flgInvalidNtripOutputPort) throw new Exception("Invalid NTRIP output port");
            if (string.IsNullOrEmpty(settings.Username)) throw new ArgumentException("Invalid username or password");
            if (string.IsNullOrEmpty(settings.Password)) throw new ArgumentException("Invalid username or password");

            try
            {
                // If the first dot-separated part is numeric, the address is parsed as a literal.
                // Any other text makes int.Parse throw, and the catch resolves the name through
                // DNS and takes the first address returned. A DNS failure escapes to the caller.
                string[] ipparts = settings.Address.Split('.');
                int.Parse(ipparts[0]);
                socketIpAddress = IPAddress.Parse(settings.Address);
            }
            catch (Exception)
            {
                IPHostEntry hostEntry = Dns.GetHostEntry(settings.Address);
                IPAddress[] ipAddress = hostEntry.AddressList;
                socketIpAddress = ipAddress[0];
            }
            finally
            {
                // This runs on both paths, so the port is set even when resolution throws.
                socketPort = settings.Port;
            }

            if (socketIpAddress != null)
            {
                // If a connect is already in progress, it is left running and this call only logs;
                // the new settings and user agent are not applied.
                if (!myConnectWorker.IsBusy)
                {
                    // A new TCP socket matching the address family is made for each connect, after
                    // the previous one is closed. The connect worker and the timers read it through
                    // this field.
                    if (myNtripConnection != null) myNtripConnection.Close();
                    myNtripConnection = new Socket(socketIpAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    // Stored without a prefix on every call; the completion handler adds the
                    // "NTRIP " prefix to this field, so repeated connects do not stack prefixes.
                    this.userAgent = useragent;
                    this.ntripSettings = settings;
                    WriteLogMessage("");
                    WriteLogMessage(DateTime.Now.ToLongTimeString());
                    WriteLogMessage(string.Format("Connecting to NTRIP mountpoint: {0}:{1}", socketIpAddress, socketPort));
                    myConnectWorker.RunWorkerAsync();
                }
                else
                {
                    WriteLogMessage("");
                    WriteLogMessage(DateTime.Now.ToLongTimeString());
                    WriteLogMessage("Connection thread is already working");
                }
            }
            else
            {
                WriteLogMessage("");
                WriteLogMessage(DateTime.Now.ToLongTimeString());
                WriteLogMessage("Failed to get a valid IP-address");
            }
        }

        /// <summary>
        /// Zeroes the byte totals, stops the 500 ms timer, closes the serial port and shuts down
        /// the socket, then raises ConnectionChanged whether or not anything was open. The bit-rate
        /// timer keeps running, and with RxBytes at zero its next tick resets RxBps to 0 if bytes
        /// had been counted.
        /// </summary>
        public void Disconnect()
        {
            RxBytes = 0;
            TxBytes = 0;

            WriteLogMessage("");
            WriteLogMessage(DateTime.Now.ToLongTimeString());
            // Stop timer
            if (ntripTimer.Enabled)
            {
                ntripTimer.Stop();
                WriteLogMessage("Stop NTRIP timer");
            }
            // Close NTRIP port
            if ((myNtripPort != null) && (myNtripPort.IsOpen))
            {
                myNtripPort.Close();
                WriteLogMessage("Close NTRIP port");
            }
            // Close NTRIP connection
            if ((myNtripConnection != null) && myNtripConnection.Connected)
            {
                // Shutdown can throw on a socket that has already dropped; the error is logged and
                // ConnectionChanged still fires.
                try
                {
                    // Now close the connection
                    myNtripConnection.Shutdown(SocketShutdown.Both);
                    myNtripConnection.Close();
                    WriteLogMessage("Close NTRIP socket connection");
                }
                // Catch any socket exceptions
                catch (Exception e)
                {
                    WriteLogMessage("Failed to close NTRIP socket: " + e.Message);
                }
            }
            if (ConnectionChanged != null) ConnectionChanged(this, new EventArgs());
        }

        /// <summary>
        /// Connection established
        /// </summary>
        public bool IsConnected
        {
            // Socket.Connected reflects the state after the last send or receive, so a dropped
            // link may still read as connected until the next I/O fails.
            get { return (myNtripConnection != null) && myNtripConnection.Connected; }
        }

        /// <summary>
        /// With CountryCode.Undefined, the caster is matched by Name alone, so for a name listed
        /// under several countries the first one added wins; for example, CASTER_NAME_LEICA with
        /// Undefined finds the CountryCode.DK entry, not the CountryCode.DE one. It returns true
        /// only when the stream found by the exact name conn.Stream has a non-empty name, so
        /// matching the user-defined entry's unnamed stream yields false.
        /// </summary>
        public static bool FindCaster(NtripSettings.NtripConnectionDetails conn, out NtripCaster caster, out NtripStream stream)
        {
            caster = (conn.Country == CountryCode.Undefined) ?
                Casters.Find(delegate(NtripCaster c) { return c.Name == conn.Name; }) :
                Casters.Find(delegate(NtripCaster c) { return (c.Country == conn.Country) && (c.Name == conn.Name); });

            // Search stream
            if (caster.Streams != null)
            {
                stream = caster.Streams.Find(delegate(NtripStream s) { return s.Name == conn.Stream; });
                return !string.IsNullOrEmpty(stream.Name);
            }
            else { stream = new NtripStream(); return false; }
        }

        /// <summary>
        /// Matches the country exactly; CountryCode.Undefined returns just the user-defined entry.
        /// </summary>
        public static List<NtripCaster> GetCasters(CountryCode country)
        {
            return Casters.FindAll(delegate(NtripCaster caster) { return caster.Country == country; });
        }

        /// <summary>
        /// Returns the Streams list of the first caster that matches both country and name; this is
        /// the list held in the static table, so changing it changes the table.
        /// </summary>
        public static List<NtripStream> GetStreams(CountryCode country, string casterName)
        {
            return Casters.Find(delegate(NtripCaster caster) { return (caster.Country == country) && (caster.Name == casterName); }).Streams;
        }

        /// <summary>
        /// Total TX bytes
        /// </summary>
        public int TxBytes { get; private set; }

        /// <summary>
        /// Total RX bytes
        /// </summary>
        public int RxBytes { get; private set; }

        /// <summary>
        /// Rx bps
        /// </summary>
        public int RxBps { get; private set; }

        /// <summary>
        /// Transmission interval in seconds
        /// </summary>
        public int TxInterval { get; set; }

        /// <summary>
        /// NTRIP port network instance
        /// </summary>
        public byte NetworkInstance { get; set; }

        /// <summary>
        /// Connection time in hh:mm:ss
        /// </summary>
        public string Duration
        {
            // Uses only the Hours, Minutes and Seconds parts of the time since the connect
            // completed, so whole days are dropped: 25 h 3 min 4 s shows as 01:03:04.
            get
            {
                if (!IsConnected) return "00:00:00";
                TimeSpan ts = DateTime.Now - ntripConnected;
                return string.Format("{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds);
            }
        }

        public double TimeSinceLastDataRecieved
        {
            // Seconds since the last tick that forwarded caster data, or 0 while not connected.
            get 
            {
                if (IsConnected == false)
                    return 0;
                return DateTime.Now.Subtract(ntripDataReceived).TotalSeconds;
                 
            }
        }
        
        #endregion

        #region Private methods

        /// <summary>
        /// Produces the Basic authentication text for the request; ASCIIEncoding turns any
        /// non-ASCII character into '?' before encoding, so "user:pw" becomes the Base64 of those
        /// seven bytes.
        /// </summary>
        private string ToBase64(string input)
        {
            byte[] bytes = myAsciiEncoder.GetBytes(input);
            return Convert.ToBase64String(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Does nothing unless logging was enabled at construction; the StreamWriter buffers lines,
        /// and they reach the file when it is flushed or closed in Dispose.
        /// </summary>
        private void WriteLogMessage(string message)
        {
            if (!logDiagnostics) return;
            myStreamWriter.WriteLine(message);
        }

        private void WriteLogMessage(char[] message)
        {
            if (!logDiagnostics) return;
            myStreamWriter.WriteLine(message);
        }

        /// <summary>
        /// Runs once a second, so the byte difference times 8 is bits per second: RxBytes going
        /// from 1200 to 1500 gives 300 * 8 = 2400. RxBps changes only when RxBytes changes, so it
        /// holds its last value through a quiet second, and a reset of RxBytes to 0 by Disconnect
        /// or the connect handler sets it to 0.
        /// </summary>
        private void bpsTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (prevRxBytes != RxBytes)
            {
                if (RxBytes == 0)
                {
                    prevRxBytes = 0;
                    RxBps = 0;
                }
                else
                {
                    int delta = RxBytes - prevRxBytes;
                    RxBps = delta * 8;
                    prevRxBytes = RxBytes;
                }
            }
        }

        /// <summary>
        /// Called every 500 ms on a thread-pool thread; it does nothing unless both the caster
        /// socket and the receiver are connected.
        /// </summary>
        private void ntripTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (!IsConnected) return;
            if (myGpsReceiver == null) return;
            if (!myGpsReceiver.IsConnected) return;

            // Send position every TxInterval seconds
            if (counter % (2 * TxInterval) == 0)
            {
                // Reached only when counter is a multiple of 2 * TxInterval: with TxInterval 10, a
                // GGA goes out on ticks 0, 20, 40 and so on, every 10 s, starting with the first
                // tick after connect because the completion handler sets counter to 0. TxInterval
                // must not be 0, because the modulo would then divide by zero.
                Geodetic position = new Geodetic();
                // The receiver gives the position in radians, and it is converted to degrees for
                // the GGA fields. An invalid position skips the send but still resets counter, so
                // the next try comes a full interval later.
                position.FromRadians(myGpsReceiver.Main.geoPos.lat, myGpsReceiver.Main.geoPos.lon, myGpsReceiver.Main.geoPos.alt);
                if (position.IsValid)
                {
                    double[] degrees = position.ToDegrees();
                    GPGGA gga = new GPGGA();
                    gga.Latitude = degrees[0];
                    gga.Longitude = degrees[1];
                    gga.Altitude = degrees[2];
                    gga.HDOP = myGpsReceiver.DOP[1];
                    // Satellites used from GPS plus GLONASS, truncated to a byte.
                    gga.NrSV = (byte)(myGpsReceiver.Sats_Main.gpsUsed + myGpsReceiver.Sats_Main.gloUsed);
                    gga.Mode = myGpsReceiver.Main.Mode;
                    gga.SatelliteTime = myGpsReceiver.UTC;
                    gga.Undulation = myGpsReceiver.GeoidUndulation;

                    // The completion handler sets this flag for CASTER_NAME_FLEPOS_W and it is
                    // cleared here, so only the first GGA after that connect carries the fixed
                    // latitude 50.6875; later ones use the real position.
                    if (flgSendFleposWorkaround)
                    {
                        flgSendFleposWorkaround = false;
                        gga.Latitude = 50.6875;
                    }

                    // The sentence reaches the transmit worker through ggaString and ggaBuffer, so
                    // they are replaced only while the worker is idle; otherwise this position is
                    // dropped. TxBytes counts the sentence before it is actually sent.
                    if (!myTransmitWorker.IsBusy)
                    {
                        ggaString = gga.Encode();
                        ggaBuffer = NmeaEncoder.ToByteArray(ggaString);
                        TxBytes += ggaBuffer.Length;
                        myTransmitWorker.RunWorkerAsync();
                    }
                    else
                    {
                        WriteLogMessage("<ERR:Background worker is busy!>");
                    }
                }
                counter = 0;
            }

            // Forward received corrections to the serial port
            int available = myNtripConnection.Available;
            // Available is read once and that many bytes are received, so each tick forwards
            // everything that arrived since the last tick in a single serial write.
            if (available > 0)
            {
                byte[] data = new byte[available];
                RxBytes += myNtripConnection.Receive(data);
                WriteLogMessage(myAsciiEncoder.GetChars(data));
                // The caster's answer ("ICY 200 OK" and its line end) is no correction data.
                string answer = myAsciiEncoder.GetString(data);
                // "ICY 200 OK" is 10 characters, plus CR LF makes 12 and a second CR LF makes 14.
                // It is stripped only when a chunk begins with it, as the first reply after the
                // request can.
                int skip = answer.StartsWith("ICY 200 OK\r\n\r\n", StringComparison.Ordinal) ? 14 : answer.StartsWith("ICY 200 OK\r\n", StringComparison.Ordinal) ? 12 : 0;
                if (myNtripPort.IsOpen) myNtripPort.Write(data, skip, available - skip);
                // Updated even when the serial port is closed and nothing was written.
                ntripDataReceived = DateTime.Now;
            }

            counter++;
        }

        /// <summary>
        /// Waits at most 10 s for the connect; on timeout it closes the socket, so the completion
        /// handler sees Connected as false and only logs.
        /// </summary>
        private void myConnectWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            IAsyncResult result = myNtripConnection.BeginConnect(socketIpAddress, socketPort, null, null);
            bool success = result.AsyncWaitHandle.WaitOne(10000, true);
            if (!success)
            {
                myNtripConnection.Close();
            }
        }

        /// <summary>
        /// Runs after the connect worker. On success it resets the counters and the connect time,
        /// sends the request if a stream is set, opens the serial port and starts both timers, then
        /// raises ConnectionChanged.
        /// </summary>
        private void myConnectWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!myNtripConnection.Connected)
            {
                WriteLogMessage("Failed to connect to NTRIP caster");
            }
            else
            {
                RxBytes = 0;
                TxBytes = 0;
                counter = 0;
                ntripConnected = DateTime.Now;

                // With an empty stream name no request is sent, but the serial port and timers are
                // still started.
                if (!string.IsNullOrEmpty(ntripSettings.Stream))
                {
                    connectionInstance++;

                    if (ntripSettings.Name == CASTER_NAME_FLEPOS_W)
                    {
                        flgSendFleposWorkaround = true;
                    }
                    // For the CASTER_NAME_MOVERTK and CASTER_NAME_MOVERTK_2 entries the agent gets
                    // "SSNTST " in front. With useragent "App 2.0" the header reads "User-Agent:
                    // NTRIP SSNTST App 2.0", and for other casters "User-Agent: NTRIP App 2.0".
                    if ((ntripSettings.Name == CASTER_NAME_MOVERTK) || (ntripSettings.Name == CASTER_NAME_MOVERTK_2))
                    {
                        userAgent = "SSNTST " + userAgent;
                    }
                    userAgent = string.Format("NTRIP {0}", userAgent);

                    string credentials = ToBase64(ntripSettings.Username + ":" + ntripSettings.Password);
                    // A GET for the mount point with Basic credentials, ended by a blank line; the
                    // 500 ms tick reads the caster's reply later.
                    string request = "GET /" + ntripSettings.Stream + " HTTP/1.1\r\n";
                    request += string.Format("User-Agent: {0}\r\n", userAgent);
                    request += "Authorization: Basic " + credentials + "\r\n";
                    request += "Accept: */*\r\nConnection: close\r\n";
                    request += "\r\n";

                    WriteLogMessage("");
                    // The Base64 credentials are masked in the log by replacing their exact text.
                    WriteLogMessage(request.Replace(credentials, "********"));

                    byte[] requestBytes = myAsciiEncoder.GetBytes(request);
                    TxBytes += myNtripConnection.Send(requestBytes);
                }

                WriteLogMessage(string.Format("Open NTRIP port: {0}", myNtripPort.PortName));
                if (!myNtripPort.IsOpen) myNtripPort.Open();

                WriteLogMessage("Start NTRIP and BPS timers");
                ntripTimer.Start();
                bpsTimer.Start();

                if (ConnectionChanged != null) ConnectionChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Sends the buffer left by the 500 ms tick on a background thread. A send error is logged
        /// and calls Disconnect from this thread. The finally block empties both fields so a later
        /// run does not resend the same buffer; the early returns leave them untouched.
        /// </summary>
        private void myTransmitWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if ((ggaBuffer == null) || (ggaBuffer.Length == 0)) return;
            if ((myNtripConnection == null) || !myNtripConnection.Connected) return;

            try
            {
                myNtripConnection.Send(ggaBuffer);
                WriteLogMessage("");
                WriteLogMessage(ggaString);
                WriteLogMessage("");
            }
            catch (Exception ex)
            {
                WriteLogMessage("");
                WriteLogMessage(string.Format("<ERR:{0}>", ex.Message));
                WriteLogMessage("");
                Disconnect();
            }
            finally
            {
                ggaString = "";
                ggaBuffer = new byte[0];
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disconnects only when the socket reports connected, then releases the 500 ms timer and
        /// the serial port, and closes the log writer before its stream so buffered log lines are
        /// flushed.
        /// </summary>
        public void Dispose()
        {
            if (IsConnected) Disconnect();
            ntripTimer.Dispose();
            myNtripPort.Dispose();
            if (logDiagnostics)
            {
                myStreamWriter.Close();
                myFileStream.Close();
            }
        }

        #endregion
    }
}
