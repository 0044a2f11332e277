using System.Net.Sockets;

namespace Mivatix.Can.Resources.SocketCAN
{
    /// <summary>
    /// Per-receive state handed to BeginReceive and passed back in ReceiveCallback, where the same
    /// buffer is reused for the next read.
    /// </summary>
    public class StateObject
    {
        // Client socket.
        public Socket workSocket = null;
        // Size of receive buffer.
        public const int BufferSize = 1024;
        // Receive buffer.
        public byte[] buffer = new byte[BufferSize];
    }
}
