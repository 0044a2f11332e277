using System;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using CanBus;
using Mivatix.Can.Resources.MIVATIX_USBCAN;
using Xunit;

public class CanBusTests
{
    [Fact]
    public void FrameSentByOneClientReachesTheOther()
    {
        VirtualCanBus bus = new VirtualCanBus(0);
        bus.Start();
        try
        {
            Socket a = Join(bus.Port), b = Join(bus.Port);
            a.Send(Encoding.ASCII.GetBytes("< send 0CF00400 3 11 22 33  >"));
            Assert.Matches(@"^< frame 0CF00400 \d+\.\d{6} 112233 >$", ReadUntil(b, ">"));
        }
        finally
        {
            bus.Stop();
        }
    }

    [Fact]
    public void CrcIsCcittAndChecksAPacket()
    {
        Assert.Equal(0x31C3, crc.Compute16CCITT(Encoding.ASCII.GetBytes("123456789"), 9));

        // sync 0x4024, crc, id FRAME, length 11, then id 0x123, specs (standard, DLC 0).
        byte[] packet = { 0x24, 0x40, 0, 0, 0x01, 11, 0x23, 0x01, 0, 0, 0x10 };
        BitConverter.GetBytes(crc.Compute16CCITT(packet.Skip(4).ToArray(), 7)).CopyTo(packet, 2);
        Assert.True(crc.IsValid(packet));
        packet[6] ^= 1;
        Assert.False(crc.IsValid(packet));
    }

    static Socket Join(int port)
    {
        Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp) { ReceiveTimeout = 5000 };
        s.Connect("127.0.0.1", port);
        s.Send(Encoding.ASCII.GetBytes("< open can0 >< rawmode >"));
        ReadUntil(s, "< hi >< ok >< ok >");
        return s;
    }

    static string ReadUntil(Socket s, string end)
    {
        StringBuilder text = new StringBuilder();
        byte[] buffer = new byte[256];
        while (!text.ToString().EndsWith(end))
            text.Append(Encoding.ASCII.GetString(buffer, 0, s.Receive(buffer)));
        return text.ToString();
    }
}
