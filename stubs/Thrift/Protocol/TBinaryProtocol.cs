// Stand-in for Thrift.Protocol.TBinaryProtocol of the synchronous C# Thrift runtime: the Thrift binary protocol,
// strict form. Integers are big-endian; a message starts with the i32 0x80010000 | type, then the name as a string
// and the i32 sequence id; a field is its type byte and i16 id, a struct ends with a Stop byte; a list or set is
// its element type byte and i32 count, a map its key and value type bytes and i32 count; a bool is one byte 0/1;
// a string is its i32 byte count and its UTF-8 bytes; a double is the big-endian IEEE 754 bits.
using System;
using System.Text;
using Thrift.Transport;

namespace Thrift.Protocol
{
    public class TBinaryProtocol : TProtocol
    {
        private const uint VERSION_1 = 0x80010000;
        private const uint VERSION_MASK = 0xffff0000;
        private readonly byte[] buf = new byte[8];

        /// <summary>
        /// Unlike the library's TBinaryProtocol, which also takes strictRead and strictWrite flags
        /// (read loose and write strict by default), this stub has no flags: it always writes the
        /// versioned header and always reads in strict form.
        /// </summary>
        public TBinaryProtocol(TTransport trans) : base(trans)
        {
        }

        public override void WriteMessageBegin(TMessage message)
        {
            WriteI32((int)(VERSION_1 | (uint)message.Type));
            WriteString(message.Name);
            WriteI32(message.SeqID);
        }

        public override void WriteMessageEnd() { }
        public override void WriteStructBegin(TStruct struc) { }
        public override void WriteStructEnd() { }

        public override void WriteFieldBegin(TField field)
        {
            WriteByte((byte)field.Type);
            WriteBigEndian(field.ID, 2);
        }

        public override void WriteFieldEnd() { }

        public override void WriteFieldStop()
        {
            WriteByte((byte)TType.Stop);
        }

        public override void WriteListBegin(TList list)
        {
            WriteByte((byte)list.ElementType);
            WriteI32(list.Count);
        }

        public override void WriteListEnd() { }

        public override void WriteBool(bool b)
        {
            WriteByte(b ? (byte)1 : (byte)0);
        }

        public override void WriteI32(int i32)
        {
            WriteBigEndian(i32, 4);
        }

        public override void WriteString(string s)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(s);
            WriteI32(bytes.Length);
            Transport.Write(bytes, 0, bytes.Length);
        }

        public override TMessage ReadMessageBegin()
        {
            int size = ReadI32();
            // An unversioned message header (a size of zero or more) throws BAD_VERSION here,
            // whereas the library, with strictRead off, reads it as the old form: a name of that
            // length, then a type byte and the sequence id.
            if (size >= 0 || ((uint)size & VERSION_MASK) != VERSION_1)
                throw new TProtocolException(TProtocolException.BAD_VERSION);
            string name = ReadString();
            return new TMessage(name, (TMessageType)(size & 0xff), ReadI32());
        }

        public override void ReadMessageEnd() { }

        public override TStruct ReadStructBegin()
        {
            return new TStruct();
        }

        public override void ReadStructEnd() { }

        public override TField ReadFieldBegin()
        {
            TField field = new TField();
            field.Type = (TType)ReadByte();
            if (field.Type != TType.Stop)
                field.ID = ReadI16();
            return field;
        }

        public override void ReadFieldEnd() { }

        public override TList ReadListBegin()
        {
            TType elementType = (TType)ReadByte();
            return new TList(elementType, ReadSize());
        }

        public override void ReadListEnd() { }

        public override TSet ReadSetBegin()
        {
            TSet set = new TSet();
            set.ElementType = (TType)ReadByte();
            set.Count = ReadSize();
            return set;
        }

        public override void ReadSetEnd() { }

        public override TMap ReadMapBegin()
        {
            TMap map = new TMap();
            map.KeyType = (TType)ReadByte();
            map.ValueType = (TType)ReadByte();
            map.Count = ReadSize();
            return map;
        }

        public override void ReadMapEnd() { }

        public override bool ReadBool()
        {
            return ReadByte() == 1;
        }

        public override sbyte ReadByte()
        {
            Transport.ReadAll(buf, 0, 1);
            return (sbyte)buf[0];
        }

        public override short ReadI16()
        {
            return (short)ReadBigEndian(2);
        }

        public override int ReadI32()
        {
            return (int)ReadBigEndian(4);
        }

        public override long ReadI64()
        {
            return ReadBigEndian(8);
        }

        public override double ReadDouble()
        {
            return BitConverter.Int64BitsToDouble(ReadI64());
        }

        public override string ReadString()
        {
            return Encoding.UTF8.GetString(ReadBinary());
        }

        public override byte[] ReadBinary()
        {
            byte[] bytes = new byte[ReadSize()];
            Transport.ReadAll(bytes, 0, bytes.Length);
            return bytes;
        }

        private int ReadSize()
        {
            int size = ReadI32();
            if (size < 0)
                throw new TProtocolException(TProtocolException.NEGATIVE_SIZE);
            return size;
        }

        private void WriteByte(byte b)
        {
            buf[0] = b;
            Transport.Write(buf, 0, 1);
        }

        private void WriteBigEndian(long value, int count)
        {
            for (int i = 0; i < count; i++)
                buf[i] = (byte)(value >> (8 * (count - 1 - i)));
            Transport.Write(buf, 0, count);
        }

        private long ReadBigEndian(int count)
        {
            Transport.ReadAll(buf, 0, count);
            long value = 0;
            for (int i = 0; i < count; i++)
                value = (value << 8) | buf[i];
            // Sign-extend the 2- and 4-byte forms.
            int shift = 64 - 8 * count;
            return (value << shift) >> shift;
        }
    }
}
