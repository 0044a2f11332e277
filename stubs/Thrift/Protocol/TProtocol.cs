// Stand-in for Thrift.Protocol.TProtocol of the synchronous C# Thrift runtime: the encoding the generated code
// writes and reads through, over a transport, with the nesting depth check of its Read/Write methods.
using Thrift.Transport;

namespace Thrift.Protocol
{
    public abstract class TProtocol
    {
        private const int RecursionLimit = 64;
        private int recursionDepth;

        protected TProtocol(TTransport trans)
        {
            Transport = trans;
        }

        public TTransport Transport { get; private set; }

        public void IncrementRecursionDepth()
        {
            if (++recursionDepth > RecursionLimit)
                throw new TProtocolException(TProtocolException.DEPTH_LIMIT);
        }

        public void DecrementRecursionDepth()
        {
            --recursionDepth;
        }

        /// <summary>
        /// Unlike Thrift's TProtocol, this stub declares no writers for byte, i16, i64, double,
        /// binary, sets or maps, so a protocol built on it can encode only the types listed here.
        /// </summary>
        public abstract void WriteMessageBegin(TMessage message);
        public abstract void WriteMessageEnd();
        public abstract void WriteStructBegin(TStruct struc);
        public abstract void WriteStructEnd();
        public abstract void WriteFieldBegin(TField field);
        public abstract void WriteFieldEnd();
        public abstract void WriteFieldStop();
        public abstract void WriteListBegin(TList list);
        public abstract void WriteListEnd();
        public abstract void WriteBool(bool b);
        public abstract void WriteI32(int i32);
        public abstract void WriteString(string s);

        public abstract TMessage ReadMessageBegin();
        public abstract void ReadMessageEnd();
        public abstract TStruct ReadStructBegin();
        public abstract void ReadStructEnd();
        public abstract TField ReadFieldBegin();
        public abstract void ReadFieldEnd();
        public abstract TList ReadListBegin();
        public abstract void ReadListEnd();
        public abstract TSet ReadSetBegin();
        public abstract void ReadSetEnd();
        public abstract TMap ReadMapBegin();
        public abstract void ReadMapEnd();
        public abstract bool ReadBool();
        public abstract sbyte ReadByte();
        public abstract short ReadI16();
        public abstract int ReadI32();
        public abstract long ReadI64();
        public abstract double ReadDouble();
        public abstract string ReadString();
        public abstract byte[] ReadBinary();
    }
}
