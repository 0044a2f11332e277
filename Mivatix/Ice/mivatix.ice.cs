/// <summary>
/// Three records that Thrift's protocol layer can serialize: a connection status record, a modem
/// information record and a peer device record. Each class keeps private backing fields plus a
/// public Isset struct of flags, and each property setter raises its flag. Write sends only the
/// flagged optional fields, and string fields must also be non-null. Read assigns through the same
/// properties, so a decoded object reports which fields arrived. stModemInfo and stPeerDevice each
/// have a field 1 outside the flags that Write always sends and Read demands, and every Read and
/// Write brackets its work with recursion-depth calls in try/finally.
/// </summary>
[System.Serializable]
public class stMGTStatus : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
{
	/// <summary>
	/// In the shown code these backing fields change only through the properties below, so every
	/// assignment also raises the matching __isset flag.
	/// </summary>
	private string _sServerHostname;
	private int _RXAgeInSeconds;
	private int _TXAgeInSeconds;
	private int _ConnectionAgeInSeconds;
	private int _ServerReconnects;
	private int _RXDataBytes;
	private int _TXDataBytes;

	[System.Serializable]
	public struct Isset {
		public bool sServerHostname;
		public bool RXAgeInSeconds;
		public bool TXAgeInSeconds;
		public bool ConnectionAgeInSeconds;
		public bool ServerReconnects;
		public bool RXDataBytes;
		public bool TXDataBytes;
	}
	/// <summary>
	/// Public and mutable, so a caller can clear a flag to keep a field out of Write and ToString
	/// without touching the stored value.
	/// </summary>
	public Isset __isset;

	public string SServerHostname
	{
		get
		{
			return _sServerHostname;
		}
		set
		{
			// The flag is raised even when value is null. Write and ToString test the string for
			// null as well, so assigning null leaves the field out of both while the flag stays
			// true.
			__isset.sServerHostname = true;
			this._sServerHostname = value;
		}
	}

	public int RXAgeInSeconds
	{
		get
		{
			return _RXAgeInSeconds;
		}
		set
		{
			// Any assigned int counts as present, including 0. After RXAgeInSeconds = 0, Write
			// emits field 2 with value 0 rather than treating 0 as absent.
			__isset.RXAgeInSeconds = true;
			this._RXAgeInSeconds = value;
		}
	}

	public int TXAgeInSeconds
	{
		get
		{
			return _TXAgeInSeconds;
		}
		set
		{
			__isset.TXAgeInSeconds = true;
			this._TXAgeInSeconds = value;
		}
	}

	public int ConnectionAgeInSeconds
	{
		get
		{
			return _ConnectionAgeInSeconds;
		}
		set
		{
			__isset.ConnectionAgeInSeconds = true;
			this._ConnectionAgeInSeconds = value;
		}
	}

	public int ServerReconnects
	{
		get
		{
			return _ServerReconnects;
		}
		set
		{
			__isset.ServerReconnects = true;
			this._ServerReconnects = value;
		}
	}

	public int RXDataBytes
	{
		get
		{
			return _RXDataBytes;
		}
		set
		{
			__isset.RXDataBytes = true;
			this._RXDataBytes = value;
		}
	}

	public int TXDataBytes
	{
		get
		{
			return _TXDataBytes;
		}
		set
		{
			__isset.TXDataBytes = true;
			this._TXDataBytes = value;
		}
	}

	/// <summary>
	/// Leaves every flag false, so Write on a fresh instance emits just the struct framing and the
	/// stop marker.
	/// </summary>
	public stMGTStatus() {
	}

	/// <summary>
	/// Loops over incoming fields by numeric ID until the Stop marker and assigns each recognised
	/// one through its property. It does not reset the object first. Fields absent from the stream
	/// keep any earlier value and flag, and a repeated ID overwrites the earlier value.
	/// </summary>
	public void Read (Thrift.Protocol.TProtocol iprot)
	{
		// Paired with DecrementRecursionDepth in the finally block, so the protocol's nesting
		// count is restored even if a read throws partway through.
		iprot.IncrementRecursionDepth();
		try
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				// Stop ends the field list; Write produces it with WriteFieldStop, so the two
				// methods must keep that framing in step.
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// A wire type that does not match is skipped, not converted, and leaves
						// the property and its flag untouched. For example, field 1 arriving as
						// I32 leaves SServerHostname as it was.
						if (field.Type == Thrift.Protocol.TType.String) {
							SServerHostname = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							RXAgeInSeconds = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							TXAgeInSeconds = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							ConnectionAgeInSeconds = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.I32) {
							ServerReconnects = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.I32) {
							RXDataBytes = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == Thrift.Protocol.TType.I32) {
							TXDataBytes = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// An unrecognised ID such as 8 is skipped by its wire type, so input carrying
					// extra fields still decodes into the seven known ones.
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		finally
		{
			iprot.DecrementRecursionDepth();
		}
	}

	/// <summary>
	/// Emits fields in ascending ID order, 1 to 7, each only when its flag is set. All fields here
	/// are optional, so an instance with no flags raised writes an empty struct.
	/// </summary>
	public void Write(Thrift.Protocol.TProtocol oprot) {
		oprot.IncrementRecursionDepth();
		try
		{
			var struc = new Thrift.Protocol.TStruct("stMGTStatus");
			oprot.WriteStructBegin(struc);
			// A single TField is reused. Its Name, Type and ID are all overwritten before each
			// WriteFieldBegin, so every block must set all three.
			var field = new Thrift.Protocol.TField();
			if (SServerHostname != null && __isset.sServerHostname) {
				field.Name = "sServerHostname";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(SServerHostname);
				oprot.WriteFieldEnd();
			}
			if (__isset.RXAgeInSeconds) {
				field.Name = "RXAgeInSeconds";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(RXAgeInSeconds);
				oprot.WriteFieldEnd();
			}
			if (__isset.TXAgeInSeconds) {
				field.Name = "TXAgeInSeconds";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TXAgeInSeconds);
				oprot.WriteFieldEnd();
			}
			if (__isset.ConnectionAgeInSeconds) {
				field.Name = "ConnectionAgeInSeconds";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ConnectionAgeInSeconds);
				oprot.WriteFieldEnd();
			}
			if (__isset.ServerReconnects) {
				field.Name = "ServerReconnects";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ServerReconnects);
				oprot.WriteFieldEnd();
			}
			if (__isset.RXDataBytes) {
				field.Name = "RXDataBytes";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(RXDataBytes);
				oprot.WriteFieldEnd();
			}
			if (__isset.TXDataBytes) {
				field.Name = "TXDataBytes";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TXDataBytes);
				oprot.WriteFieldEnd();
			}
			// Terminates the field list; without it, Read's loop would not find the Stop type that
			// ends decoding.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		finally
		{
			oprot.DecrementRecursionDepth();
		}
	}

	/// <summary>
	/// Prints only the fields Write would send, using the same conditions. __first suppresses the
	/// separator before the first entry, so with only ServerReconnects = 3 set the result is
	/// stMGTStatus(ServerReconnects: 3).
	/// </summary>
	public override string ToString() {
		var __sb = new System.Text.StringBuilder("stMGTStatus(");
		bool __first = true;
		if (SServerHostname != null && __isset.sServerHostname) {
			if(!__first) { __sb.Append(", "); }
			__first = false;
			__sb.Append("SServerHostname: ");
			__sb.Append(SServerHostname);
		}
		if (__isset.RXAgeInSeconds) {
			if(!__first) { __sb.Append(", "); }
			__first = false;
			__sb.Append("RXAgeInSeconds: ");
			__sb.Append(RXAgeInSeconds);
		}
		if (__isset.TXAgeInSeconds) {
			if(!__first) { __sb.Append(", "); }
			__first = false;
			__sb.Append("TXAgeInSeconds: ");
			__sb.Append(TXAgeInSeconds);
		}
		if (__isset.ConnectionAgeInSeconds) {
			if(!__first) { __sb.Append(", "); }
			__first = false;
			__sb.Append("ConnectionAgeInSeconds: ");
			__sb.Append(ConnectionAgeInSeconds);
		}
		if (__isset.ServerReconnects) {
			if(!__first) { __sb.Append(", "); }
			__first = false;
			__sb.Append("ServerReconnects: ");
			__sb.Append(ServerReconnects);
		}
		if (__isset.RXDataBytes) {
			if(!__first) { __sb.Append(", "); }
			__first = false;
			__sb.Append("RXDataBytes: ");
			__sb.Append(RXDataBytes);
		}
		if (__isset.TXDataBytes) {
			if(!__first) { __sb.Append(", "); }
			__first = false;
			__sb.Append("TXDataBytes: ");
			__sb.Append(TXDataBytes);
		}
		__sb.Append(")");
		return __sb.ToString();
	}

}

/// <summary>
/// Modem information record. Field 1, sModel, is required: it has no Isset flag, Write always sends
/// it and Read throws when it is missing. Fields 2 to 6 follow the flag rules of stMGTStatus.
/// </summary>
[System.Serializable]
public class stModemInfo : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
{

	private string _sRSSI;
	private int _OperatorCode;
	private string _sRegState;
	private string _sNetwork;
	private string _sCurrentBands;

	[System.Serializable]
	public struct Isset {
		public bool sRSSI;
		public bool OperatorCode;
		public bool sRegState;
		public bool sNetwork;
		public bool sCurrentBands;
	}
	public Isset __isset;

	/// <summary>
	/// Backing field for the required sModel, declared outside Isset; its setter raises no flag.
	/// </summary>
	private string _sModel;

	public string SModel
	{
		get
		{
			return _sModel;
		}
		set
		{
			_sModel = value;
		}
	}

	public string SRSSI
	{
		get
		{
			return _sRSSI;
		}
		set
		{
			__isset.sRSSI = true;
			this._sRSSI = value;
		}
	}

	public int OperatorCode
	{
		get
		{
			return _OperatorCode;
		}
		set
		{
			__isset.OperatorCode = true;
			this._OperatorCode = value;
		}
	}

	public string SRegState
	{
		get
		{
			return _sRegState;
		}
		set
		{
			__isset.sRegState = true;
			this._sRegState = value;
		}
	}

	public string SNetwork
	{
		get
		{
			return _sNetwork;
		}
		set
		{
			__isset.sNetwork = true;
			this._sNetwork = value;
		}
	}

	public string SCurrentBands
	{
		get
		{
			return _sCurrentBands;
		}
		set
		{
			__isset.sCurrentBands = true;
			this._sCurrentBands = value;
		}
	}

	public stModemInfo() {
	}

	/// <summary>
	/// Sets the required field only; every optional field stays unflagged until it is assigned.
	/// </summary>
	public stModemInfo(string sModel) : this() {
		this.SModel = sModel;
	}

	/// <summary>
	/// Decodes like stMGTStatus.Read, and also records whether field 1 arrived as a String so the
	/// required-field check can run once the struct is fully read.
	/// </summary>
	public void Read (Thrift.Protocol.TProtocol iprot)
	{
		iprot.IncrementRecursionDepth();
		try
		{
			// Local and reset on every call, so it reflects only this stream. A value already held
			// in SModel from earlier does not satisfy the check.
			bool isset_sModel = false;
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
						// Field 1 with any other wire type is skipped and so counts as missing,
						// which makes the check below throw.
						if (field.Type == Thrift.Protocol.TType.String) {
							SModel = iprot.ReadString();
							isset_sModel = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							SRSSI = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							OperatorCode = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.String) {
							SRegState = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.String) {
							SNetwork = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.String) {
							SCurrentBands = iprot.ReadString();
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
			// Runs only after ReadStructEnd, so the whole struct has been consumed before
			// INVALID_DATA is thrown. Optional fields read before the throw remain set on the
			// object.
			if (!isset_sModel)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
		finally
		{
			iprot.DecrementRecursionDepth();
		}
	}

	/// <summary>
	/// Writes sModel first as field 1 without any condition, then optional fields 2 to 6 in ID
	/// order, each gated by its flag and, for strings, by a non-null value.
	/// </summary>
	public void Write(Thrift.Protocol.TProtocol oprot) {
		oprot.IncrementRecursionDepth();
		try
		{
			var struc = new Thrift.Protocol.TStruct("stModemInfo");
			oprot.WriteStructBegin(struc);
			var field = new Thrift.Protocol.TField();
			field.Name = "sModel";
			field.Type = Thrift.Protocol.TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(SModel);
			oprot.WriteFieldEnd();
			if (SRSSI != null && __isset.sRSSI) {
				field.Name = "sRSSI";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(SRSSI);
				oprot.WriteFieldEnd();
			}
			// OperatorCode is the only numeric field in this record, so its block checks just the
			// flag.
			if (__isset.OperatorCode) {
				field.Name = "OperatorCode";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(OperatorCode);
				oprot.WriteFieldEnd();
			}
			if (SRegState != null && __isset.sRegState) {
				field.Name = "sRegState";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(SRegState);
				oprot.WriteFieldEnd();
			}
			if (SNetwork != null && __isset.sNetwork) {
				field.Name = "sNetwork";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(SNetwork);
				oprot.WriteFieldEnd();
			}
			if (SCurrentBands != null && __isset.sCurrentBands) {
				field.Name = "sCurrentBands";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(SCurrentBands);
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

	/// <summary>
	/// SModel is always appended; optional entries appear under the same flag and null conditions
	/// that Write applies.
	/// </summary>
	public override string ToString() {
		var __sb = new System.Text.StringBuilder("stModemInfo(");
		__sb.Append(", SModel: ");
		__sb.Append(SModel);
		if (SRSSI != null && __isset.sRSSI) {
			__sb.Append(", SRSSI: ");
			__sb.Append(SRSSI);
		}
		if (__isset.OperatorCode) {
			__sb.Append(", OperatorCode: ");
			__sb.Append(OperatorCode);
		}
		if (SRegState != null && __isset.sRegState) {
			__sb.Append(", SRegState: ");
			__sb.Append(SRegState);
		}
		if (SNetwork != null && __isset.sNetwork) {
			__sb.Append(", SNetwork: ");
			__sb.Append(SNetwork);
		}
		if (SCurrentBands != null && __isset.sCurrentBands) {
			__sb.Append(", SCurrentBands: ");
			__sb.Append(SCurrentBands);
		}
		__sb.Append(")");
		return __sb.ToString();
	}

}

/// <summary>
/// Peer device record with ten string fields. Field 1, type, is required in the same way as sModel
/// in stModemInfo; the other nine are optional, flag-tracked and written only when non-null.
/// </summary>
[System.Serializable]
public class stPeerDevice : Thrift.Protocol.TBase, Thrift.Protocol.TAbstractBase
{
	private string _pn;
	private string _sn;
	private string _software_pn;
	private string _software_version;
	private string _hardware_version;
	private string _id;
	private string _addr;
	private string _ecuid;
	private string _swid;

	[System.Serializable]
	public struct Isset {
		public bool pn;
		public bool sn;
		public bool software_pn;
		public bool software_version;
		public bool hardware_version;
		public bool id;
		public bool addr;
		public bool ecuid;
		public bool swid;
	}
	public Isset __isset;

	/// <summary>
	/// Required field kept outside Isset. Read tracks its arrival with a local flag instead, and
	/// its setter raises nothing.
	/// </summary>
	private string _type;

	public string Type
	{
		get
		{
			return _type;
		}
		set
		{
			_type = value;
		}
	}

	public string Pn
	{
		get
		{
			return _pn;
		}
		set
		{
			__isset.pn = true;
			this._pn = value;
		}
	}

	public string Sn
	{
		get
		{
			return _sn;
		}
		set
		{
			__isset.sn = true;
			this._sn = value;
		}
	}

	public string Software_pn
	{
		get
		{
			return _software_pn;
		}
		set
		{
			__isset.software_pn = true;
			this._software_pn = value;
		}
	}

	public string Software_version
	{
		get
		{
			return _software_version;
		}
		set
		{
			__isset.software_version = true;
			this._software_version = value;
		}
	}

	public string Hardware_version
	{
		get
		{
			return _hardware_version;
		}
		set
		{
			__isset.hardware_version = true;
			this._hardware_version = value;
		}
	}

	public string Id
	{
		get
		{
			return _id;
		}
		set
		{
			__isset.id = true;
			this._id = value;
		}
	}

	public string Addr
	{
		get
		{
			return _addr;
		}
		set
		{
			__isset.addr = true;
			this._addr = value;
		}
	}

	public string Ecuid
	{
		get
		{
			return _ecuid;
		}
		set
		{
			__isset.ecuid = true;
			this._ecuid = value;
		}
	}

	public string Swid
	{
		get
		{
			return _swid;
		}
		set
		{
			__isset.swid = true;
			this._swid = value;
		}
	}

	public stPeerDevice() {
	}

	/// <summary>
	/// Sets only the required type; the nine optional fields stay unflagged until assigned.
	/// </summary>
	public stPeerDevice(string type) : this() {
		this.Type = type;
	}

	/// <summary>
	/// Decodes fields 1 to 10 by ID until Stop, skipping mismatched wire types and unknown IDs. It
	/// throws INVALID_DATA after the struct ends if no String field 1 was seen.
	/// </summary>
	public void Read (Thrift.Protocol.TProtocol iprot)
	{
		iprot.IncrementRecursionDepth();
		try
		{
			// Starts false on every call, so a type value left from an earlier read does not
			// satisfy the check.
			bool isset_type = false;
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
						if (field.Type == Thrift.Protocol.TType.String) {
							Type = iprot.ReadString();
							isset_type = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							Pn = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.String) {
							Sn = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.String) {
							Software_pn = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.String) {
							Software_version = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.String) {
							Hardware_version = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == Thrift.Protocol.TType.String) {
							Id = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == Thrift.Protocol.TType.String) {
							Addr = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == Thrift.Protocol.TType.String) {
							Ecuid = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == Thrift.Protocol.TType.String) {
							Swid = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// IDs outside 1 to 10 are skipped, so the nine optional fields plus type are
					// the only ones taken from the stream.
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// Checked after ReadStructEnd, so the struct is fully consumed and any optional fields
			// already assigned stay on the object when this throws.
			if (!isset_type)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
		finally
		{
			iprot.DecrementRecursionDepth();
		}
	}

	/// <summary>
	/// Always writes type as field 1, then fields 2 to 10 in ascending ID order, each only when its
	/// flag is set and its string is non-null.
	/// </summary>
	public void Write(Thrift.Protocol.TProtocol oprot) {
		oprot.IncrementRecursionDepth();
		try
		{
			var struc = new Thrift.Protocol.TStruct("stPeerDevice");
			oprot.WriteStructBegin(struc);
			// The same TField instance is reused for every field, with Name, Type and ID
			// overwritten each time before WriteFieldBegin.
			var field = new Thrift.Protocol.TField();
			field.Name = "type";
			field.Type = Thrift.Protocol.TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Type);
			oprot.WriteFieldEnd();
			if (Pn != null && __isset.pn) {
				field.Name = "pn";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Pn);
				oprot.WriteFieldEnd();
			}
			if (Sn != null && __isset.sn) {
				field.Name = "sn";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Sn);
				oprot.WriteFieldEnd();
			}
			if (Software_pn != null && __isset.software_pn) {
				field.Name = "software_pn";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Software_pn);
				oprot.WriteFieldEnd();
			}
			if (Software_version != null && __isset.software_version) {
				field.Name = "software_version";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Software_version);
				oprot.WriteFieldEnd();
			}
			if (Hardware_version != null && __isset.hardware_version) {
				field.Name = "hardware_version";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Hardware_version);
				oprot.WriteFieldEnd();
			}
			if (Id != null && __isset.id) {
				field.Name = "id";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Id);
				oprot.WriteFieldEnd();
			}
			if (Addr != null && __isset.addr) {
				field.Name = "addr";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Addr);
				oprot.WriteFieldEnd();
			}
			if (Ecuid != null && __isset.ecuid) {
				field.Name = "ecuid";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Ecuid);
				oprot.WriteFieldEnd();
			}
			if (Swid != null && __isset.swid) {
				field.Name = "swid";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Swid);
				oprot.WriteFieldEnd();
			}
			// The stop marker is what ends Read's field loop on the receiving side.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		finally
		{
			oprot.DecrementRecursionDepth();
		}
	}

	/// <summary>
	/// Type is always appended. The other entries follow Write's conditions, so a flagged field
	/// holding null is left out here as well.
	/// </summary>
	public override string ToString() {
		var __sb = new System.Text.StringBuilder("stPeerDevice(");
		__sb.Append(", Type: ");
		__sb.Append(Type);
		if (Pn != null && __isset.pn) {
			__sb.Append(", Pn: ");
			__sb.Append(Pn);
		}
		if (Sn != null && __isset.sn) {
			__sb.Append(", Sn: ");
			__sb.Append(Sn);
		}
		if (Software_pn != null && __isset.software_pn) {
			__sb.Append(", Software_pn: ");
			__sb.Append(Software_pn);
		}
		if (Software_version != null && __isset.software_version) {
			__sb.Append(", Software_version: ");
			__sb.Append(Software_version);
		}
		if (Hardware_version != null && __isset.hardware_version) {
			__sb.Append(", Hardware_version: ");
			__sb.Append(Hardware_version);
		}
		if (Id != null && __isset.id) {
			__sb.Append(", Id: ");
			__sb.Append(Id);
		}
		if (Addr != null && __isset.addr) {
			__sb.Append(", Addr: ");
			__sb.Append(Addr);
		}
		if (Ecuid != null && __isset.ecuid) {
			__sb.Append(", Ecuid: ");
			__sb.Append(Ecuid);
		}
		if (Swid != null && __isset.swid) {
			__sb.Append(", Swid: ");
			__sb.Append(Swid);
		}
		__sb.Append(")");
		return __sb.ToString();
	}

}
