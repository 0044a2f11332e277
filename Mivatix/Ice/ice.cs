using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

public partial class Ice {
  public interface Iface {
    void ping();
    int status(int id);
    int SendMsg(eCategory Cat, eTelematics Tel, List<eDataType> eType, List<string> sKey, List<string> sValue);
    int SendMsgRaw(eCategory Cat, int SubCat, List<eDataType> eType, List<string> sKey, List<string> sValue);
    int OTA_RefreshUpdateList();
    List<stUpdateType> OTA_GetUpdateList();
    string OTA_GetUpdateInfo(string sVersion);
    int OTA_UpdateInitiate(string sVersion);
    int OTA_UpdateInitiateType(string sVersion, eOTAType eType);
    int OTA_Ack(string sessionID, eAckType eType);
    stUpdateStatus OTA_Status();
    int requestRemoteSupport(int width, int height);
    int stopRemoteSupport();
    stRemoteSupportStatus remoteSupportStatus();
    string getModemId();
    int getSignalStrength();
    bool getWanStatus();
    bool getRoamingStatus();
    int SetModemInfo(stCellularInfo sInfo);
    stCellularInfo GetModemInfo();
    bool getSlingshotConnectionStatus();
    string getSlingshotUUID();
    string getSlingshotOwner();
    string getSlingshotName();
    int SetSlingshotName(string sName);
    string getSlingshotSystemName();
    string getEULAVersion();
    int acceptEULA(eEULAAcceptType eType);
    List<stFileInfo> FT_GetRemoteFileList();
    int FT_UploadFile(stFileInfo sFile);
    int FT_DownloadFile(stDownloadFileInfo sFile);
    stFileInfo FT_CopyFile(string sID);
    int FT_Ack(string sID, eFTAckType eType);
    int FT_Acknowledge(string sID, eFTAckType eType, eFTErrorType eError);
    stFileTransferStatus FT_GetStatus(string sID);
    List<stSessionInfo> FT_GetActiveSessions();
    List<stFileHistory> FT_GetHistoryTime(string sStartDate, string sEndDate);
    List<stFileHistory> FT_GetHistoryIndex(int sStartIndex, int sEndIndex);
    List<string> SYS_GetInterfaceList();
    List<stPeerDevice> SYS_GetPeerList(string sInterface);
    int SYS_SetPeerList(string sInterface, List<stPeerDevice> stDevices);
    int TEL_SendDTC(string sInterface, string sID, List<stDTC> stDTCs);
    int TEL_SendCAN(string sFilter, List<stCANDevice> stDevices);
    int TEL_SendGPS(stGPSInfo sGPSData);
    int TEL_SendRTK(List<stRTKInfo> stRTK);
    int TEL_SendMDM(stModemInfo sModemInfo);
    List<stFeatures> MGT_GetFeatureList();
    bool MGT_IsFeatureEnabled(eMGTFeature eFeature);
    stMGTStatus MGT_GetStatus();
    int MGT_SetConfig(stMGTCfg sCfg);
    stMGTCfg MGT_GetConfig();
    stRTKInfo RTK_GetLockedSource();
    List<stRTKInfo> RTK_GetSources();
    List<stJobInfo> JOB_GetList();
    stJobStatus JOB_GetStatus(string sGUID);
    int JOB_SendStatus(string sGUID, string sName, string sStatus);
    int JOB_Create(stJobCreate sJob);
    int JOB_Join(string sGUID);
    int JOB_Leave(string sGUID, string sDataGUID);
  }

  public partial class JOB_Leave_result : TBase
  {
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool success;
    }

    public void Write(TProtocol oprot) {
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("JOB_Leave_result");
        oprot.WriteStructBegin(struc);
        TField field = new TField();
        if (this.__isset.success) {
          field.Name = "Success";
          field.Type = TType.I32;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Success);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("JOB_Leave_result(");
      bool __first = true;
      if (__isset.success) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Success: ");
        __sb.Append(Success);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
