// Stand-in for Thrift.TProcessor of the synchronous C# Thrift runtime: what a generated service Processor implements.
using Thrift.Protocol;

namespace Thrift
{
    public interface TProcessor
    {
        // Reads one call from iprot, runs it and writes the reply to oprot; false when the connection has ended.
        bool Process(TProtocol iprot, TProtocol oprot);
    }
}
