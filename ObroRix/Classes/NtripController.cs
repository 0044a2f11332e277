using System;
using Mivatix.Common;
using Mivatix.Gps;

namespace ObroRix.Classes
{
    /// <summary>
    /// The source of the receiver's differential corrections (Controller.OrNtrip): the radio
    /// (DiffCorrSource 0) or NTRIP network 1 or 2 of the settings (DiffCorrSource 1, 2), taken over
    /// the internet by Mivatix.Gps.NTRIP or from the Digi modem on the correction port. With
    /// AutoReconnect a lost stream is connected again.
    /// </summary>
    public class NtripController
    {
        readonly NTRIP ntrip;
        readonly GpsReceiver receiver;
        readonly GpsSettings settings;

        public event EventHandler ConnectionChanged;

        public NtripController(GpsReceiver gpsReceiver, GpsSettings gps)
        {
            receiver = gpsReceiver;
            settings = gps;
            ntrip = new NTRIP(gpsReceiver, gps.Ntrip.DiCoIN_Port, gps.DiagnosticLogging);
            ntrip.ConnectionChanged += onConnectionChanged;
            DiffCorrSource = gps.Ntrip.IsActive ? gps.Ntrip.DefaultServer + 1 : 0;
        }

        public bool AutoReconnect { get; set; }

        /// <summary>
        /// 0: the radio, 1 and 2: NTRIP network 1 and 2.
        /// </summary>
        public int DiffCorrSource { get; private set; }

        public bool IsConnected { get { return ntrip.IsConnected; } }
        public int RxBytes { get { return ntrip.RxBytes; } }
        public int TxBytes { get { return ntrip.TxBytes; } }
        public int RxBps { get { return ntrip.RxBps; } }
        public string Duration { get { return ntrip.Duration; } }

        /// <summary>
        /// Connects to the stream of network 0 or 1 over the internet.
        /// </summary>
        public void ConnectToDigiUsingInternet(int network)
        {
            DiffCorrSource = network + 1;
            ntrip.NetworkInstance = (byte)DiffCorrSource;
            ntrip.Connect(network == 0 ? settings.Ntrip.Network1 : settings.Ntrip.Network2, "NTRIP ObroRix/" + Controller.Version.ToString(3));
        }

        /// <summary>
        /// The Digi modem runs the NTRIP client itself and hands the corrections to the receiver
        /// on the correction port.
        /// </summary>
        public void ConnectToDigiUsingSerial()
        {
            DiffCorrSource = 1;
            receiver.SetupDiffCorr(settings.Ntrip.DiCoIN_Port, settings.Ntrip.Network1.DiCoType);
        }

        public void ConnectToRadio(DiffCorrType type)
        {
            AutoReconnect = false;
            if (ntrip.IsConnected) ntrip.Disconnect();
            DiffCorrSource = 0;
            receiver.SetupDiffCorr(settings.Radio.Port, type);
        }

        public void DisconnectFromNtripStream()
        {
            ntrip.Disconnect();
        }

        void onConnectionChanged(object sender, EventArgs e)
        {
            if (ConnectionChanged != null) ConnectionChanged(this, e);
            if (!ntrip.IsConnected && AutoReconnect && DiffCorrSource > 0) ConnectToDigiUsingInternet(DiffCorrSource - 1);
        }
    }
}
