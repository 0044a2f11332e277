// Stand-in for Thrift.Transport.TTransport and TSocket of the synchronous C# Thrift runtime: a byte stream to the
// other side; TSocket is one TCP connection, its writes held until Flush.
using System.IO;
using System.Net.Sockets;

namespace Thrift.Transport
{
    public abstract class TTransport
    {
        public abstract bool IsOpen { get; }
        public abstract void Open();
        public abstract void Close();
        public abstract int Read(byte[] buf, int off, int len);
        public abstract void Write(byte[] buf, int off, int len);
        public abstract void Flush();

        public void ReadAll(byte[] buf, int off, int len)
        {
            int got = 0;
            while (got < len)
            {
                int n = Read(buf, off + got, len - got);
                // Unlike Thrift, which throws a TTransportException when the other side has
                // closed, this stub throws EndOfStreamException.
                if (n <= 0)
                    throw new EndOfStreamException("Thrift transport: connection closed");
                got += n;
            }
        }
    }

    public class TSocket : TTransport
    {
        private readonly string host;
        private readonly int port;
        private TcpClient client;
        private Stream input;
        private BufferedStream output;

        public TSocket(string host, int port)
        {
            this.host = host;
            this.port = port;
        }

        // The server side of an accepted connection.
        public TSocket(TcpClient client)
        {
            Attach(client);
        }

        public override bool IsOpen
        {
            get { return client != null && client.Connected; }
        }

        public override void Open()
        {
            Attach(new TcpClient(host, port));
        }

        private void Attach(TcpClient tcp)
        {
            client = tcp;
            client.NoDelay = true;
            input = client.GetStream();
            output = new BufferedStream(input);
        }

        public override void Close()
        {
            if (client != null)
                client.Close();
            client = null;
        }

        public override int Read(byte[] buf, int off, int len)
        {
            return input.Read(buf, off, len);
        }

        public override void Write(byte[] buf, int off, int len)
        {
            output.Write(buf, off, len);
        }

        public override void Flush()
        {
            output.Flush();
        }
    }
}
