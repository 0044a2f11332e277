/*
 * Defines two Thrift-serializable structs that describe software-update progress and available
 * update packages, plus a set of integer-valued enums. Each struct's Read walks the incoming field
 * stream by field ID, stores values whose wire type matches, skips everything else, and only after
 * the struct end checks that its required fields arrived, throwing INVALID_DATA otherwise. Write
 * emits required fields unconditionally and optional ones only when their __isset flag is true
 * (and, for strings, non-null), then ends with a stop marker. In stUpdateStatus the optional
 * setters are what raise those flags, so assigning a property is the only way an optional value
 * reaches the wire.
 */
using System;

//stUpdateStatus definition
[Serializable]
public class stUpdateStatus : Thrift.Protocol.TBase
{
  /// <summary>
  /// State and Session_id are required: they carry no __isset flag, Read throws if either is
  /// absent, and Write always emits them.
  /// </summary>
  public string State { get; set; }
  public string Session_id { get; set; }
  /// <summary>
  /// _percent backs an optional field; Percent's setter marks it set, so even assigning 0 makes
  /// Write emit field 3.
  /// </summary>
  private int _percent;
  public int Percent {
    get {
      return _percent;
    }
    set {
      __isset.percent = true;
      this._percent = value;
    }
  }

  private int _size;
  public int Size {
    get {
      return _size;
    }
    set {
      __isset.size = true;
      this._size = value;
    }
  }

  private string _error;
  public string Error {
    get {
      return _error;
    }
    set {
      __isset.error = true;
      this._error = value;
    }
  }

  private string _version;
  public string Version {
    get {
      return _version;
    }
    set {
      __isset.version = true;
      this._version = value;
    }
  }

  private int _state_enum;
  public int State_enum {
    get {
      return _state_enum;
    }
    set {
      __isset.state_enum = true;
      this._state_enum = value;
    }
  }


  /// <summary>
  /// Records which optional fields were assigned; because it is a public struct field, code can
  /// clear a flag directly (e.g. __isset.size = false) to drop Size from Write and ToString without
  /// changing its stored value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool percent;
    public bool size;
    public bool error;
    public bool version;
    public bool state_enum;
  }

  /// <summary>
  /// Leaves every __isset flag false and State and Session_id null until they are assigned.
  /// </summary>
  public stUpdateStatus() {
  }

  /// <summary>
  /// Sets only the required pair; optional fields stay unset and are left out by Write until their
  /// properties are assigned.
  /// </summary>
  public stUpdateStatus(string state, string session_id) : this() {
    this.State = state;
    this.Session_id = session_id;
  }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    // The increment is paired with the decrement in finally so the protocol's nesting depth stays
    // balanced even when reading throws.
    iprot.IncrementRecursionDepth();
    try
    {
      // These local flags track the required fields for this read only; optional fields instead
      // raise __isset through their property setters as Read assigns them.
      bool isset_state = false;
      bool isset_session_id = false;
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // A Stop-typed field header marks the end of the struct's fields.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A known ID arriving with an unexpected wire type is skipped rather than read, so
            // field 1 sent as I32 leaves State untouched and then fails the required check after
            // the loop.
            if (field.Type == Thrift.Protocol.TType.String) {
              State = iprot.ReadString();
              isset_state = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Session_id = iprot.ReadString();
              isset_session_id = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Assigning through the property sets __isset.percent, so a value read here is
              // written back out by Write.
              Percent = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Size = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Error = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              Version = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              State_enum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, e.g. 8, are consumed by Skip so the stream stays aligned for the next
          // field header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Required checks run only after the whole struct is consumed, so a missing field is
      // reported with the stream already past the struct end.
      if (!isset_state)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_session_id)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(Thrift.Protocol.TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      // One TField instance is reused; each block overwrites name, type and ID before writing its
      // header.
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("stUpdateStatus");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "state";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(State);
      oprot.WriteFieldEnd();
      field.Name = "session_id";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Session_id);
      oprot.WriteFieldEnd();
      // Optional ints are written only when their flag is set; the stored value is not consulted,
      // so a never-assigned Percent of 0 is not sent.
      if (__isset.percent) {
        field.Name = "percent";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Percent);
        oprot.WriteFieldEnd();
      }
      if (__isset.size) {
        field.Name = "size";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Size);
        oprot.WriteFieldEnd();
      }
      // String optionals need both a non-null value and a set flag; assigning null sets the flag
      // but still suppresses field 5.
      if (Error != null && __isset.error) {
        field.Name = "error";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Error);
        oprot.WriteFieldEnd();
      }
      if (Version != null && __isset.version) {
        field.Name = "version";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Version);
        oprot.WriteFieldEnd();
      }
      if (__isset.state_enum) {
        field.Name = "state_enum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(State_enum);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the field list and matches the Stop check that ends Read's loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

  /// <summary>
  /// Follows Write's selection: required values are always appended, optional ones under the same
  /// conditions Write uses.
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("stUpdateStatus(");
    __sb.Append(", State: ");
    __sb.Append(State);
    __sb.Append(", Session_id: ");
    __sb.Append(Session_id);
    if (__isset.percent) {
      __sb.Append(", Percent: ");
      __sb.Append(Percent);
    }
    if (__isset.size) {
      __sb.Append(", Size: ");
      __sb.Append(Size);
    }
    if (Error != null && __isset.error) {
      __sb.Append(", Error: ");
      __sb.Append(Error);
    }
    if (Version != null && __isset.version) {
      __sb.Append(", Version: ");
      __sb.Append(Version);
    }
    if (__isset.state_enum) {
      __sb.Append(", State_enum: ");
      __sb.Append(State_enum);
    }
    __sb.Append(")");
    return __sb.ToString();
  }

}
//stUpdateType definition
[Serializable]
public class stUpdateType : Thrift.Protocol.TBase
{
  /// <summary>
  /// All three properties are required: Read throws INVALID_DATA unless fields 1, 2 and 3 each
  /// arrive with the right type, and Write emits them all without any __isset tracking.
  /// </summary>
  public int Index { get; set; }
  public string SType { get; set; }
  public string SVersion { get; set; }


  public stUpdateType() {
  }

  public stUpdateType(int index, string sType, string sVersion) : this() {
    this.Index = index;
    this.SType = sType;
    this.SVersion = sVersion;
  }

  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    iprot.IncrementRecursionDepth();
    try
    {
      // Index is an int, so a default of 0 cannot show whether it was read; this flag is what
      // tells an explicit 0 from a missing field.
      bool isset_index = false;
      bool isset_sType = false;
      bool isset_sVersion = false;
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Index = iprot.ReadI32();
              isset_index = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              SType = iprot.ReadString();
              isset_sType = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              SVersion = iprot.ReadString();
              isset_sVersion = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Checks run in field-ID order, and each throws the same INVALID_DATA exception, so when
      // several fields are missing the error does not say which.
      if (!isset_index)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_sType)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_sVersion)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }
    finally
    {
      iprot.DecrementRecursionDepth();
    }
  }

  public void Write(Thrift.Protocol.TProtocol oprot) {
    oprot.IncrementRecursionDepth();
    try
    {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("stUpdateType");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "index";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Index);
      oprot.WriteFieldEnd();
      field.Name = "sType";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SType);
      oprot.WriteFieldEnd();
      field.Name = "sVersion";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SVersion);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
    finally
    {
      oprot.DecrementRecursionDepth();
    }
  }

  /// <summary>
  /// Appends all three values unconditionally, since every field is required.
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("stUpdateType(");
    __sb.Append(", Index: ");
    __sb.Append(Index);
    __sb.Append(", SType: ");
    __sb.Append(SType);
    __sb.Append(", SVersion: ");
    __sb.Append(SVersion);
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Enum members carry explicit numbers, so the integer each name maps to does not depend on
/// declaration order.
/// </summary>
public enum eAckType
{
  ACCEPT_DOWNLOAD = 0,
  ACCEPT_INSTALL = 1,
  CANCEL = 2,
  ACCEPT_NOTIFY = 3,
  ACCEPT_LIST = 4,
}
/// <summary>
/// Value 4 has no member here, so casting 4 to eCategory yields an unnamed value.
/// </summary>
public enum eCategory
{
  MANAGEMENT = 0,
  FILETRANSFER = 1,
  FIELDCOMPUTER = 2,
  REMOTESUPPORT = 3,
  SYSTEM = 5,
  OTA = 6,
  TELEMATICS = 7,
  SSH = 8,
}
/// <summary>
/// NONE is 0, so a default-initialized eCellularDeviceTypes variable reads as NONE rather than
/// UNKNOWN.
/// </summary>
public enum eCellularDeviceTypes
{
  NONE = 0,
  UNKNOWN = 1,
  INTERNAL = 2,
  PINEHURST_DIRECT = 3,
  PINEHURST_REMOTE = 4,
  FIELDHUB_2_DIRECT = 5,
  FIELDHUB_2_REMOTE = 6,
  FIELDHUB_1_DIRECT = 7,
  FIELDHUB_1_REMOTE = 8,
}
public enum eDataType
{
  json_STRING = 0,
  json_INTEGER = 1,
  json_DOUBLE = 2,
}
public enum eEULAAcceptType
{
  PERMANENT = 0,
  TEMPORARY = 1,
}
/// <summary>
/// Shares the name CANCEL with eAckType but with value 1 rather than 2, so converting between the
/// two enums through their integers changes meaning.
/// </summary>
public enum eFTAckType
{
  COMPLETE = 0,
  CANCEL = 1,
  ERROR = 2,
}
public enum eFTDirection
{
  UPLOAD = 0,
  DOWNLOAD = 1,
}
/// <summary>
/// Apart from NONE, error codes start at 128 and run consecutively to 134.
/// </summary>
public enum eFTErrorType
{
  NONE = 0,
  UNKNOWN = 128,
  INCORRECT_PLATFORM_TYPE = 129,
  INVALID_ISO_FORMAT = 130,
  MISSING_FILE = 131,
  INVALID_CRC = 132,
  FAILED_DUPLICATE_UUID = 133,
  FAILED_RESOURCE_ERROR = 134,
}
/// <summary>
/// Numbering has gaps: 27 to 31, 33 to 115 and 123 to 134 have no member.
/// </summary>
public enum eFTType
{
  UNKNOWN_FILE_TYPE = 0,
  JOB_DATA_PACKAGE = 1,
  COVERAGE_MAP = 2,
  GUIDANCE_LINE = 3,
  PRESCRIPTION_MAP = 4,
  SPRAY_ZONE = 5,
  BOUNDARIES = 6,
  WORK_ORDER = 7,
  UNUSED = 8,
  JOB_PROFILE = 9,
  PRODUCT_CONFIGURATION = 10,
  MACHINE_CONFIGURATION = 11,
  USER_PROFILE = 12,
  FIELD_COMPUTER_REPROGRAMMING = 13,
  GFF_FOLDER_STRUCTURE = 14,
  SLINGSHOT_ARCHIVE = 15,
  SCOUNT_GROUP = 16,
  SCOUNT_FIELD_BOUNDARY = 17,
  SCOUT_SPRAY_ZONE = 18,
  SCOUT_NO_SPRAY_ZONE = 19,
  SCOUT_PLANT_ZONE = 20,
  SCOUT_NO_PLANT_ZONE = 21,
  SCOUT_POINTS = 22,
  SCOUT_LINE = 23,
  SCOUT_ZONE = 24,
  CAN_NODE_PROGRAM = 25,
  FEATURES = 26,
  STREET_MAP = 32,
  INTERNAL_SHAPE_FILES = 116,
  INTERNAL_IMAGE_FILES = 117,
  RECOMMENDATION = 118,
  INTERNAL_RAW_XML_FILES = 119,
  GRAINCART = 120,
  GRAINCART_REPORT = 121,
  FMIS_ARCHIVE = 122,
  TEXT = 135,
  BLOB = 136,
  ENGINEERING = 137,
  CAN_MONITOR_FILTER = 138,
  UNLOCK = 139,
  WORK_ORDER_AS_APPLIED_DATA = 140,
  ECEF_GUIDANCE_LINE = 141,
  ECEF_SCOUTED_OBJECT = 142,
  CPRO_BACKUP = 143,
  CPRO_DIAGNOSTICS = 144,
  CLOUD_JOB_PACKAGE = 145,
}
public enum eJobPointType
{
  UNKNOWN = 0,
  CENTER = 1,
  ENTRY = 2,
}
public enum eJoinRequestState
{
  IDLE = 0,
  REQUESTED = 1,
  ACCEPTED = 2,
  JOINED = 3,
  SERVER_ERROR_UNKNOWN = 4,
  LEAVE_REQUESTED = 5,
  LEFT = 6,
}
/// <summary>
/// Members 0 to 11 form one contiguous block and 256 to 258 a second; MANAGEMENT, FILETRANSFER,
/// REMOTESUPPORT, SYSTEM, OTA, TELEMATICS and SSH share names and numbers with eCategory.
/// </summary>
public enum eMGTFeature
{
  MANAGEMENT = 0,
  FILETRANSFER = 1,
  RTK = 2,
  REMOTESUPPORT = 3,
  FLEETVIEW = 4,
  SYSTEM = 5,
  OTA = 6,
  TELEMATICS = 7,
  SSH = 8,
  INTERNETACCESS = 9,
  NET = 10,
  JOB = 11,
  REALTIMECANMONITOR = 256,
  WORKORDERS = 257,
  M2M = 258,
}
public enum eOTAType
{
  NORMAL = 0,
  AUTO_DOWNLOAD = 1,
  AUTO_INSTALL = 2,
}
public enum eRTKSourceType
{
  UNKNOWN = 0,
  UDP = 1,
  SERIAL = 2,
  CAN = 3,
}
/// <summary>
/// Values are sparse (0, 1, 2, 6, 9, 12, 15, 16, 18, 19), so code walking through states must use
/// the named members rather than a numeric range.
/// </summary>
public enum eRemoteSupportState
{
  NO_MODEM_CONNECTION = 0,
  NO_SUPPORT_VNC_STOPPED = 1,
  SUPPORT_REQUESTED = 2,
  SUPPORT_PENDING = 6,
  VIEWER_WAITING = 9,
  VIEWER_STOPPED = 12,
  VNC_DEVICE_STOPPED = 15,
  VNC_STARTING = 16,
  SUPPORT_ACTIVE = 18,
  STOPPING_SUPPORT = 19,
}
/// <summary>
/// Starts at 2; 0 and 1 have no name, so a default-initialized eTelematics variable holds an
/// unnamed value.
/// </summary>
public enum eTelematics
{
  MODEM = 2,
  GPS = 3,
  SGC = 4,
  SYSTEM = 5,
}
