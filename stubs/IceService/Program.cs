// Stands in for the remote-support service (Ice) that runs on the terminal and that Mivatix.Ice.IceController
// reaches at localhost:9090 over the Thrift binary protocol. It serves the calls through the code's own Ice.Processor
// with a handler that keeps the remote-support session and the uploaded files in memory; a support request starts a
// session at once (no VNC, no viewers). The other calls of the service are not served.
// Start: mono IceService.exe [port]   (port 9090 when none is given)
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Thrift.Protocol;
using Thrift.Transport;

namespace IceService
{
    public class IceHandler : Ice.Iface
    {
        private readonly stRemoteSupportStatus remote = new stRemoteSupportStatus();
        private readonly List<stFileInfo> files = new List<stFileInfo>();

        public IceHandler()
        {
            remote.State = eRemoteSupportState.NO_SUPPORT_VNC_STOPPED;
            remote.SViewers = new List<stRemoteSupportViewers>();
        }

        public void ping() { }

        public int status(int id) { return 0; }

        public int requestRemoteSupport(int width, int height)
        {
            Console.WriteLine("requestRemoteSupport({0}, {1})", width, height);
            remote.Session_id = Guid.NewGuid().ToString();
            remote.Code = new Random().Next(100000, 1000000).ToString();
            remote.State = eRemoteSupportState.SUPPORT_ACTIVE;
            return 0;
        }

        public int stopRemoteSupport()
        {
            Console.WriteLine("stopRemoteSupport()");
            remote.Session_id = null;
            remote.Code = null;
            remote.State = eRemoteSupportState.NO_SUPPORT_VNC_STOPPED;
            return 0;
        }

        public stRemoteSupportStatus remoteSupportStatus() { return remote; }

        public List<stFileInfo> FT_GetRemoteFileList() { lock (files) return new List<stFileInfo>(files); }

        public int FT_UploadFile(stFileInfo sFile)
        {
            Console.WriteLine("FT_UploadFile({0}, {1} bytes, md5 {2})", sFile.Path, sFile.Size, sFile.Md5);
            lock (files) files.Add(sFile);
            return 0;
        }

        public int FT_Ack(string sID, eFTAckType eType) { return 0; }

        public stFileTransferStatus FT_GetStatus(string sID)
        {
            bool known;
            // No bytes are moved: an upload counts as finished as soon as FT_UploadFile records
            // it, so any id recorded there reports 100 percent with NONE, and any other id reports
            // 0 with MISSING_FILE.
            lock (files) known = files.Exists(f => f.Id == sID);
            stFileTransferStatus status = new stFileTransferStatus();
            status.PercentTransfered = known ? 100 : 0;
            status.Error = known ? eFTErrorType.NONE : eFTErrorType.MISSING_FILE;
            status.Status = 0;
            return status;
        }

        public int SendMsg(eCategory Cat, eTelematics Tel, List<eDataType> eType, List<string> sKey, List<string> sValue) { throw new NotImplementedException(); }
        public int SendMsgRaw(eCategory Cat, int SubCat, List<eDataType> eType, List<string> sKey, List<string> sValue) { throw new NotImplementedException(); }
        public int OTA_RefreshUpdateList() { throw new NotImplementedException(); }
        public List<stUpdateType> OTA_GetUpdateList() { throw new NotImplementedException(); }
        public string OTA_GetUpdateInfo(string sVersion) { throw new NotImplementedException(); }
        public int OTA_UpdateInitiate(string sVersion) { throw new NotImplementedException(); }
        public int OTA_UpdateInitiateType(string sVersion, eOTAType eType) { throw new NotImplementedException(); }
        public int OTA_Ack(string sessionID, eAckType eType) { throw new NotImplementedException(); }
        public stUpdateStatus OTA_Status() { throw new NotImplementedException(); }
        public string getModemId() { throw new NotImplementedException(); }
        public int getSignalStrength() { throw new NotImplementedException(); }
        public bool getWanStatus() { throw new NotImplementedException(); }
        public bool getRoamingStatus() { throw new NotImplementedException(); }
        public int SetModemInfo(stCellularInfo sInfo) { throw new NotImplementedException(); }
        public stCellularInfo GetModemInfo() { throw new NotImplementedException(); }
        public bool getSlingshotConnectionStatus() { throw new NotImplementedException(); }
        public string getSlingshotUUID() { throw new NotImplementedException(); }
        public string getSlingshotOwner() { throw new NotImplementedException(); }
        public string getSlingshotName() { throw new NotImplementedException(); }
        public int SetSlingshotName(string sName) { throw new NotImplementedException(); }
        public string getSlingshotSystemName() { throw new NotImplementedException(); }
        public string getEULAVersion() { throw new NotImplementedException(); }
        public int acceptEULA(eEULAAcceptType eType) { throw new NotImplementedException(); }
        public int FT_DownloadFile(stDownloadFileInfo sFile) { throw new NotImplementedException(); }
        public stFileInfo FT_CopyFile(string sID) { throw new NotImplementedException(); }
        public int FT_Acknowledge(string sID, eFTAckType eType, eFTErrorType eError) { throw new NotImplementedException(); }
        public List<stSessionInfo> FT_GetActiveSessions() { throw new NotImplementedException(); }
        public List<stFileHistory> FT_GetHistoryTime(string sStartDate, string sEndDate) { throw new NotImplementedException(); }
        public List<stFileHistory> FT_GetHistoryIndex(int sStartIndex, int sEndIndex) { throw new NotImplementedException(); }
        public List<string> SYS_GetInterfaceList() { throw new NotImplementedException(); }
        public List<stPeerDevice> SYS_GetPeerList(string sInterface) { throw new NotImplementedException(); }
        public int SYS_SetPeerList(string sInterface, List<stPeerDevice> stDevices) { throw new NotImplementedException(); }
        public int TEL_SendDTC(string sInterface, string sID, List<stDTC> stDTCs) { throw new NotImplementedException(); }
        public int TEL_SendCAN(string sFilter, List<stCANDevice> stDevices) { throw new NotImplementedException(); }
        public int TEL_SendGPS(stGPSInfo sGPSData) { throw new NotImplementedException(); }
        public int TEL_SendRTK(List<stRTKInfo> stRTK) { throw new NotImplementedException(); }
        public int TEL_SendMDM(stModemInfo sModemInfo) { throw new NotImplementedException(); }
        public List<stFeatures> MGT_GetFeatureList() { throw new NotImplementedException(); }
        public bool MGT_IsFeatureEnabled(eMGTFeature eFeature) { throw new NotImplementedException(); }
        public stMGTStatus MGT_GetStatus() { throw new NotImplementedException(); }
        public int MGT_SetConfig(stMGTCfg sCfg) { throw new NotImplementedException(); }
        public stMGTCfg MGT_GetConfig() { throw new NotImplementedException(); }
        public stRTKInfo RTK_GetLockedSource() { throw new NotImplementedException(); }
        public List<stRTKInfo> RTK_GetSources() { throw new NotImplementedException(); }
        public List<stJobInfo> JOB_GetList() { throw new NotImplementedException(); }
        public stJobStatus JOB_GetStatus(string sGUID) { throw new NotImplementedException(); }
        public int JOB_SendStatus(string sGUID, string sName, string sStatus) { throw new NotImplementedException(); }
        public int JOB_Create(stJobCreate sJob) { throw new NotImplementedException(); }
        public int JOB_Join(string sGUID) { throw new NotImplementedException(); }
        public int JOB_Leave(string sGUID, string sDataGUID) { throw new NotImplementedException(); }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 9090;
            Console.WriteLine("Ice service stand-in on 127.0.0.1:{0}", port);
            Serve(new TcpListener(IPAddress.Loopback, port), new IceHandler());
        }

        // Serves each connection on its own thread until the listener is stopped.
        public static void Serve(TcpListener listener, Ice.Iface handler)
        {
            Ice.Processor processor = new Ice.Processor(handler);
            listener.Start();
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                Thread thread = new Thread(() =>
                {
                    TSocket socket = new TSocket(client);
                    TBinaryProtocol protocol = new TBinaryProtocol(socket);
                    try { while (processor.Process(protocol, protocol)) { } }
                    catch (Exception exc) { Console.WriteLine(exc.Message); }
                    socket.Close();
                });
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }
}
