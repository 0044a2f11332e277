/*
 * Holds the caster name constants and the private state that the NTRIP client logic shares between
 * its public calls, timer callbacks and background workers. Connect fills the endpoint and
 * settings that the connect worker and its completion handler read. The 500 ms timer writes the
 * GGA text and buffer, and the transmit worker sends them. The receive counters feed the
 * one-second bit-rate timer.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Timers;

using Mivatix.Common;

namespace Mivatix.Gps
{
    public partial class NTRIP
    {
        #region CASTER_NAME_*

        /// <summary>
        /// These constants are compared with the settings' Name to pick a caster entry and to turn
        /// on per-caster request changes.
        /// </summary>
        public const string CASTER_NAME_USER_DEEFINED = "User-Defined";
        public const string CASTER_NAME_MOVERTK = "MoveRTK";
        public const string CASTER_NAME_MOVERTK_2 = "MoveRTK Backup";
        public const string CASTER_NAME_FLEPOS = "FLEPOS";
        public const string CASTER_NAME_FLEPOS_W = "FLEPOS-W";
        public const string CASTER_NAME_FLEPOS_3 = "FLEPOS 3.0";
        public const string CASTER_NAME_WALCORS = "WALCORS";
        public const string CASTER_NAME_FARMRTK = "FARMRTK";
        public const string CASTER_NAME_TOPNET = "TOPNET";
        public const string CASTER_NAME_DRIVENBY = "DrivenBy";
        public const string CASTER_NAME_LEICA = "LEICA";
        public const string CASTER_NAME_SPSLUX = "SPSLux";
        public const string CASTER_NAME_SE = "Soil Essentials";

        #endregion

        private const int DEFAULT_TX_INTERVAL = 10;
        private int socketPort;
        private IPAddress socketIpAddress;

        /// <summary>
        /// Counts 500 ms ntripTimer ticks; a position is sent when it is a multiple of 2 *
        /// TxInterval, and then it goes back to zero.
        /// </summary>
        private byte counter;
        private int prevRxBytes;

        private string ggaString;
        private byte[] ggaBuffer;

        private string userAgent;
        private bool flgInvalidNtripOutputPort;
        private bool flgSendFleposWorkaround;
        private int connectionInstance;
        private Socket myNtripConnection;
        private DateTime ntripConnected;
        private DateTime ntripDataReceived;
        private readonly bool logDiagnostics;

        private readonly System.Timers.Timer ntripTimer;
        private readonly System.Timers.Timer bpsTimer;

        private readonly IReceiver myGpsReceiver;
        private readonly ASCIIEncoding myAsciiEncoder;
        private readonly FileStream myFileStream;
        private readonly StreamWriter myStreamWriter;
        private readonly SerialPort myNtripPort;

        private readonly BackgroundWorker myConnectWorker;
        private readonly BackgroundWorker myTransmitWorker;
        private NtripSettings.NtripConnectionDetails ntripSettings;
    }
}
