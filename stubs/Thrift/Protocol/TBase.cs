// Stand-in for Thrift.Protocol.TBase and TAbstractBase of the synchronous C# Thrift runtime: the interfaces every
// generated struct implements.
namespace Thrift.Protocol
{
    public interface TAbstractBase
    {
        void Write(TProtocol oprot);
    }

    public interface TBase : TAbstractBase
    {
        void Read(TProtocol iprot);
    }
}
