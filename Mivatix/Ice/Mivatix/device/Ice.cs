public partial class Ice{public partial class Processor : Thrift.TProcessor {
    
    /// <summary>
    /// Handles one incoming OTA_RefreshUpdateList call. It decodes the argument struct from iprot,
    /// asks iface_ for the answer, and writes that answer to oprot as a Reply message tagged with
    /// the caller's seqid. Every *_Process method below follows these same steps in the same order.
    /// They differ only in their args and result types, in which args fields they forward to
    /// iface_, and in the message name they write.
    /// </summary>
    public void OTA_RefreshUpdateList_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        OTA_RefreshUpdateList_args args = new OTA_RefreshUpdateList_args();
        // Read consumes the argument fields from iprot. The message header was already read before
        // this method runs, which is where seqid came from, so the stream is positioned at the
        // argument struct here.
        args.Read(iprot);
        // ReadMessageEnd closes the incoming message so iprot is left at the start of the next
        // one. It runs before the handler call, so the request is fully consumed even if the
        // handler later throws.
        iprot.ReadMessageEnd();
        OTA_RefreshUpdateList_result result = new OTA_RefreshUpdateList_result();
        // The handler's return value goes into Success. Nothing here catches exceptions, so if
        // iface_ throws, no reply header or body is written and the exception leaves this method.
        result.Success = iface_.OTA_RefreshUpdateList();
        // The reply reuses the request's name and seqid. For example, a request with seqid 42 gets
        // the header ("OTA_RefreshUpdateList", Reply, 42), which lets the client pair it with its
        // pending call. The name string has to match the one the client sent.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("OTA_RefreshUpdateList", Thrift.Protocol.TMessageType.Reply, seqid));
        // result.Write emits the Success field as the message body between the begin and end
        // markers. Writing it before WriteMessageBegin would put a body on the wire with no header
        // in front of it.
        result.Write(oprot);
        oprot.WriteMessageEnd();
        // Flush pushes any buffered bytes out to the transport. Without it, a buffering transport
        // could hold the finished reply and leave the client waiting.
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// The handler call takes no parameters, but args.Read still runs to drain the request body
    /// from iprot. Skipping it would leave the argument bytes in the stream, and ReadMessageEnd and
    /// the next request would start reading inside them.
    /// </summary>
    public void OTA_GetUpdateList_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        OTA_GetUpdateList_args args = new OTA_GetUpdateList_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        OTA_GetUpdateList_result result = new OTA_GetUpdateList_result();
        result.Success = iface_.OTA_GetUpdateList();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("OTA_GetUpdateList", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards the decoded SVersion field as the only argument. Nothing here checks SVersion
    /// before the call, so whatever value the args struct holds after Read reaches the handler
    /// unchanged.
    /// </summary>
    public void OTA_GetUpdateInfo_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        OTA_GetUpdateInfo_args args = new OTA_GetUpdateInfo_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        OTA_GetUpdateInfo_result result = new OTA_GetUpdateInfo_result();
        result.Success = iface_.OTA_GetUpdateInfo(args.SVersion);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("OTA_GetUpdateInfo", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Same shape as OTA_GetUpdateInfo_Process and also forwards only SVersion. The two differ in
    /// the handler they call and in the reply name, which is "OTA_UpdateInitiate" in the header
    /// written below.
    /// </summary>
    public void OTA_UpdateInitiate_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        OTA_UpdateInitiate_args args = new OTA_UpdateInitiate_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        OTA_UpdateInitiate_result result = new OTA_UpdateInitiate_result();
        result.Success = iface_.OTA_UpdateInitiate(args.SVersion);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("OTA_UpdateInitiate", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards two fields by position, SVersion first and then EType. If the handler's parameter
    /// order changes, this call must change with it, because the compiler only catches a swap when
    /// the two types differ.
    /// </summary>
    public void OTA_UpdateInitiateType_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        OTA_UpdateInitiateType_args args = new OTA_UpdateInitiateType_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        OTA_UpdateInitiateType_result result = new OTA_UpdateInitiateType_result();
        result.Success = iface_.OTA_UpdateInitiateType(args.SVersion, args.EType);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("OTA_UpdateInitiateType", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Passes SessionID and EType to the handler. The reply carries only the Success field, so any
    /// outcome of the acknowledgement has to be expressed in the handler's return value.
    /// </summary>
    public void OTA_Ack_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        OTA_Ack_args args = new OTA_Ack_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        OTA_Ack_result result = new OTA_Ack_result();
        result.Success = iface_.OTA_Ack(args.SessionID, args.EType);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("OTA_Ack", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// A status query with no parameters. The request is still read and closed with ReadMessageEnd,
    /// so the next message on iprot starts at a clean boundary.
    /// </summary>
    public void OTA_Status_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        OTA_Status_args args = new OTA_Status_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        OTA_Status_result result = new OTA_Status_result();
        result.Success = iface_.OTA_Status();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("OTA_Status", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards Width and then Height. Neither value is range-checked here, so any dimensions the
    /// client sends reach the handler exactly as decoded.
    /// </summary>
    public void requestRemoteSupport_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        requestRemoteSupport_args args = new requestRemoteSupport_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        requestRemoteSupport_result result = new requestRemoteSupport_result();
        result.Success = iface_.requestRemoteSupport(args.Width, args.Height);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("requestRemoteSupport", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Takes no arguments. These *_Process methods keep no state of their own between calls, so any
    /// link between this call and requestRemoteSupport_Process lives inside iface_.
    /// </summary>
    public void stopRemoteSupport_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        stopRemoteSupport_args args = new stopRemoteSupport_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        stopRemoteSupport_result result = new stopRemoteSupport_result();
        result.Success = iface_.stopRemoteSupport();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("stopRemoteSupport", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Returns the handler's current remote-support answer with no inputs. As with the other
    /// queries, the reply's seqid echoes the request's seqid so concurrent callers on a
    /// multiplexing client can tell replies apart.
    /// </summary>
    public void remoteSupportStatus_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        remoteSupportStatus_args args = new remoteSupportStatus_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        remoteSupportStatus_result result = new remoteSupportStatus_result();
        result.Success = iface_.remoteSupportStatus();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("remoteSupportStatus", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// A parameterless getter. The result struct's Success carries whatever iface_.getModemId
    /// returns, and this method does no conversion or caching of that value.
    /// </summary>
    public void getModemId_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        getModemId_args args = new getModemId_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        getModemId_result result = new getModemId_result();
        result.Success = iface_.getModemId();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("getModemId", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// A parameterless getter whose value comes straight from iface_.getSignalStrength. Each call
    /// reaches the handler again, because nothing is cached at this layer.
    /// </summary>
    public void getSignalStrength_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        getSignalStrength_args args = new getSignalStrength_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        getSignalStrength_result result = new getSignalStrength_result();
        result.Success = iface_.getSignalStrength();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("getSignalStrength", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// A parameterless getter. The reply name "getWanStatus" written below must stay identical to
    /// the request name, since the client matches on it.
    /// </summary>
    public void getWanStatus_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        getWanStatus_args args = new getWanStatus_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        getWanStatus_result result = new getWanStatus_result();
        result.Success = iface_.getWanStatus();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("getWanStatus", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// A parameterless getter forwarding iface_.getRoamingStatus. It follows the same read, close,
    /// call, write, flush order as the other handlers.
    /// </summary>
    public void getRoamingStatus_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        getRoamingStatus_args args = new getRoamingStatus_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        getRoamingStatus_result result = new getRoamingStatus_result();
        result.Success = iface_.getRoamingStatus();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("getRoamingStatus", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards SInfo to the handler. Any effect on later GetModemInfo_Process replies depends on
    /// iface_, because this processor stores nothing.
    /// </summary>
    public void SetModemInfo_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        SetModemInfo_args args = new SetModemInfo_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetModemInfo_result result = new SetModemInfo_result();
        result.Success = iface_.SetModemInfo(args.SInfo);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetModemInfo", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Reads back through iface_.GetModemInfo with no arguments. Whether it reflects an earlier
    /// SetModemInfo call is decided entirely by the handler.
    /// </summary>
    public void GetModemInfo_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        GetModemInfo_args args = new GetModemInfo_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        GetModemInfo_result result = new GetModemInfo_result();
        result.Success = iface_.GetModemInfo();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetModemInfo", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// A parameterless getter. If the handler throws, the client gets no Reply for this seqid from
    /// this method, because nothing here writes an exception message.
    /// </summary>
    public void getSlingshotConnectionStatus_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        getSlingshotConnectionStatus_args args = new getSlingshotConnectionStatus_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        getSlingshotConnectionStatus_result result = new getSlingshotConnectionStatus_result();
        result.Success = iface_.getSlingshotConnectionStatus();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("getSlingshotConnectionStatus", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// A parameterless getter forwarding iface_.getSlingshotUUID. The value is put into Success
    /// without any transformation.
    /// </summary>
    public void getSlingshotUUID_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        getSlingshotUUID_args args = new getSlingshotUUID_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        getSlingshotUUID_result result = new getSlingshotUUID_result();
        result.Success = iface_.getSlingshotUUID();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("getSlingshotUUID", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// A parameterless getter forwarding iface_.getSlingshotOwner. It uses the same framing as the
    /// other getters in this class.
    /// </summary>
    public void getSlingshotOwner_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        getSlingshotOwner_args args = new getSlingshotOwner_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        getSlingshotOwner_result result = new getSlingshotOwner_result();
        result.Success = iface_.getSlingshotOwner();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("getSlingshotOwner", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// A parameterless getter whose pairing with SetSlingshotName_Process exists only through
    /// iface_.
    /// </summary>
    public void getSlingshotName_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        getSlingshotName_args args = new getSlingshotName_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        getSlingshotName_result result = new getSlingshotName_result();
        result.Success = iface_.getSlingshotName();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("getSlingshotName", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards SName unchecked. The handler decides how to treat an empty or unusual name, since
    /// this layer passes on the decoded value as it stands.
    /// </summary>
    public void SetSlingshotName_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        SetSlingshotName_args args = new SetSlingshotName_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SetSlingshotName_result result = new SetSlingshotName_result();
        result.Success = iface_.SetSlingshotName(args.SName);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SetSlingshotName", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// A parameterless getter forwarding iface_.getSlingshotSystemName. This is a separate handler
    /// call from getSlingshotName_Process, with its own reply name.
    /// </summary>
    public void getSlingshotSystemName_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        getSlingshotSystemName_args args = new getSlingshotSystemName_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        getSlingshotSystemName_result result = new getSlingshotSystemName_result();
        result.Success = iface_.getSlingshotSystemName();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("getSlingshotSystemName", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// A parameterless getter that returns the handler's EULA version value in Success.
    /// </summary>
    public void getEULAVersion_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        getEULAVersion_args args = new getEULAVersion_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        getEULAVersion_result result = new getEULAVersion_result();
        result.Success = iface_.getEULAVersion();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("getEULAVersion", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards EType to iface_.acceptEULA. The handler's return value is the client's only
    /// indication of whether acceptance took effect.
    /// </summary>
    public void acceptEULA_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        acceptEULA_args args = new acceptEULA_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        acceptEULA_result result = new acceptEULA_result();
        result.Success = iface_.acceptEULA(args.EType);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("acceptEULA", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Takes no arguments and returns iface_.FT_GetRemoteFileList in Success. The list is
    /// serialized by result.Write in whatever form the result struct defines.
    /// </summary>
    public void FT_GetRemoteFileList_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        FT_GetRemoteFileList_args args = new FT_GetRemoteFileList_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        FT_GetRemoteFileList_result result = new FT_GetRemoteFileList_result();
        result.Success = iface_.FT_GetRemoteFileList();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("FT_GetRemoteFileList", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards SFile to the upload handler. Only the handler's return value travels back, and
    /// nothing in this method touches the file itself.
    /// </summary>
    public void FT_UploadFile_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        FT_UploadFile_args args = new FT_UploadFile_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        FT_UploadFile_result result = new FT_UploadFile_result();
        result.Success = iface_.FT_UploadFile(args.SFile);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("FT_UploadFile", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards SFile to the download handler, mirroring FT_UploadFile_Process with a different
    /// handler and reply name.
    /// </summary>
    public void FT_DownloadFile_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        FT_DownloadFile_args args = new FT_DownloadFile_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        FT_DownloadFile_result result = new FT_DownloadFile_result();
        result.Success = iface_.FT_DownloadFile(args.SFile);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("FT_DownloadFile", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards SID as the only argument. Unlike the upload and download handlers, it identifies
    /// the item by SID rather than by an SFile value.
    /// </summary>
    public void FT_CopyFile_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        FT_CopyFile_args args = new FT_CopyFile_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        FT_CopyFile_result result = new FT_CopyFile_result();
        result.Success = iface_.FT_CopyFile(args.SID);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("FT_CopyFile", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards SID and then EType. FT_Acknowledge_Process below takes the same two fields plus
    /// EError, so the two handlers must not be swapped when wiring a client.
    /// </summary>
    public void FT_Ack_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        FT_Ack_args args = new FT_Ack_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        FT_Ack_result result = new FT_Ack_result();
        result.Success = iface_.FT_Ack(args.SID, args.EType);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("FT_Ack", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards three fields by position: SID, EType, then EError. A reordered handler signature
    /// needs the same reorder here.
    /// </summary>
    public void FT_Acknowledge_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        FT_Acknowledge_args args = new FT_Acknowledge_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        FT_Acknowledge_result result = new FT_Acknowledge_result();
        result.Success = iface_.FT_Acknowledge(args.SID, args.EType, args.EError);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("FT_Acknowledge", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards SID to iface_.FT_GetStatus. Each status request reaches the handler, because
    /// nothing is cached here.
    /// </summary>
    public void FT_GetStatus_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        FT_GetStatus_args args = new FT_GetStatus_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        FT_GetStatus_result result = new FT_GetStatus_result();
        result.Success = iface_.FT_GetStatus(args.SID);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("FT_GetStatus", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Takes no arguments and returns the handler's set of active sessions in Success.
    /// </summary>
    public void FT_GetActiveSessions_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        FT_GetActiveSessions_args args = new FT_GetActiveSessions_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        FT_GetActiveSessions_result result = new FT_GetActiveSessions_result();
        result.Success = iface_.FT_GetActiveSessions();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("FT_GetActiveSessions", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards SStartDate and then SEndDate. No ordering check is made here, so a reversed range
    /// reaches the handler unchanged.
    /// </summary>
    public void FT_GetHistoryTime_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        FT_GetHistoryTime_args args = new FT_GetHistoryTime_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        FT_GetHistoryTime_result result = new FT_GetHistoryTime_result();
        result.Success = iface_.FT_GetHistoryTime(args.SStartDate, args.SEndDate);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("FT_GetHistoryTime", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards SStartIndex and then SEndIndex. As with FT_GetHistoryTime_Process, start and end
    /// are passed as decoded, without comparing them.
    /// </summary>
    public void FT_GetHistoryIndex_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        FT_GetHistoryIndex_args args = new FT_GetHistoryIndex_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        FT_GetHistoryIndex_result result = new FT_GetHistoryIndex_result();
        result.Success = iface_.FT_GetHistoryIndex(args.SStartIndex, args.SEndIndex);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("FT_GetHistoryIndex", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Takes no arguments and returns iface_.SYS_GetInterfaceList in Success.
    /// </summary>
    public void SYS_GetInterfaceList_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        SYS_GetInterfaceList_args args = new SYS_GetInterfaceList_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SYS_GetInterfaceList_result result = new SYS_GetInterfaceList_result();
        result.Success = iface_.SYS_GetInterfaceList();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SYS_GetInterfaceList", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards SInterface to select which interface's peers the handler returns.
    /// </summary>
    public void SYS_GetPeerList_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        SYS_GetPeerList_args args = new SYS_GetPeerList_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SYS_GetPeerList_result result = new SYS_GetPeerList_result();
        result.Success = iface_.SYS_GetPeerList(args.SInterface);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SYS_GetPeerList", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards SInterface and then StDevices. Any validation of the device list is left to the
    /// handler.
    /// </summary>
    public void SYS_SetPeerList_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        SYS_SetPeerList_args args = new SYS_SetPeerList_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        SYS_SetPeerList_result result = new SYS_SetPeerList_result();
        result.Success = iface_.SYS_SetPeerList(args.SInterface, args.StDevices);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("SYS_SetPeerList", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards three fields in order: SInterface, SID, then StDTCs. Positional order matters when
    /// parameter types match.
    /// </summary>
    public void TEL_SendDTC_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        TEL_SendDTC_args args = new TEL_SendDTC_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        TEL_SendDTC_result result = new TEL_SendDTC_result();
        result.Success = iface_.TEL_SendDTC(args.SInterface, args.SID, args.StDTCs);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("TEL_SendDTC", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards SFilter and then StDevices to iface_.TEL_SendCAN, with no inspection of either
    /// value here.
    /// </summary>
    public void TEL_SendCAN_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        TEL_SendCAN_args args = new TEL_SendCAN_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        TEL_SendCAN_result result = new TEL_SendCAN_result();
        result.Success = iface_.TEL_SendCAN(args.SFilter, args.StDevices);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("TEL_SendCAN", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards SGPSData as the only argument. The handler's return value is sent back as Success.
    /// </summary>
    public void TEL_SendGPS_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        TEL_SendGPS_args args = new TEL_SendGPS_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        TEL_SendGPS_result result = new TEL_SendGPS_result();
        result.Success = iface_.TEL_SendGPS(args.SGPSData);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("TEL_SendGPS", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards StRTK as the only argument, using the same framing as the other TEL_ handlers.
    /// </summary>
    public void TEL_SendRTK_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        TEL_SendRTK_args args = new TEL_SendRTK_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        TEL_SendRTK_result result = new TEL_SendRTK_result();
        result.Success = iface_.TEL_SendRTK(args.StRTK);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("TEL_SendRTK", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Forwards SModemInfo to iface_.TEL_SendMDM. This is separate from SetModemInfo_Process, which
    /// passes SInfo to a different handler.
    /// </summary>
    public void TEL_SendMDM_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        TEL_SendMDM_args args = new TEL_SendMDM_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        TEL_SendMDM_result result = new TEL_SendMDM_result();
        result.Success = iface_.TEL_SendMDM(args.SModemInfo);
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("TEL_SendMDM", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
    }
    
    /// <summary>
    /// Takes no arguments and returns the handler's feature list in Success, completing the set of
    /// request handlers in this class.
    /// </summary>
    public void MGT_GetFeatureList_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
    {
        MGT_GetFeatureList_args args = new MGT_GetFeatureList_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        MGT_GetFeatureList_result result = new MGT_GetFeatureList_result();
        result.Success = iface_.MGT_GetFeatureList();
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("MGT_GetFeatureList", Thrift.Protocol.TMessageType.Reply, seqid));
        result.Write(oprot);
        oprot.WriteMessageEnd();
        // As in every handler here, the flush is the last step, so the reply reaches the client
        // only after the header, the body and the end marker have all been written.
        oprot.Transport.Flush();
    }

}}
