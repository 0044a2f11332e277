// Stand-in for the small value types of Thrift.Protocol in the synchronous C# Thrift runtime: TType (the wire type
// codes of the Thrift protocol), TMessageType, TMessage, TStruct, TField and the list/set/map headers.
namespace Thrift.Protocol
{
    public enum TType : byte
    {
        Stop = 0,
        Void = 1,
        Bool = 2,
        Byte = 3,
        Double = 4,
        I16 = 6,
        I32 = 8,
        I64 = 10,
        String = 11,
        Struct = 12,
        Map = 13,
        Set = 14,
        List = 15
    }

    public enum TMessageType
    {
        Call = 1,
        Reply = 2,
        Exception = 3,
        Oneway = 4
    }

    public struct TMessage
    {
        public string Name;
        public TMessageType Type;
        public int SeqID;

        public TMessage(string name, TMessageType type, int seqid)
        {
            Name = name;
            Type = type;
            SeqID = seqid;
        }
    }

    public struct TStruct
    {
        public string Name;

        public TStruct(string name)
        {
            Name = name;
        }
    }

    public struct TField
    {
        public string Name;
        public TType Type;
        public short ID;

        public TField(string name, TType type, short id)
        {
            Name = name;
            Type = type;
            ID = id;
        }
    }

    public struct TList
    {
        public TType ElementType;
        public int Count;

        public TList(TType elementType, int count)
        {
            ElementType = elementType;
            Count = count;
        }
    }

    /// <summary>
    /// TSet and TMap have no constructors in this stub, unlike Thrift's, which take the element
    /// types and the count.
    /// </summary>
    public struct TSet
    {
        public TType ElementType;
        public int Count;
    }

    public struct TMap
    {
        public TType KeyType;
        public TType ValueType;
        public int Count;
    }
}
