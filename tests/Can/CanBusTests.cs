/*
 * Tests the CAN layer in three ways. Two SocketCAN back ends exchange an extended frame over a
 * VirtualCanBus on loopback port 29536. One back end in BCM mode reads text frames from a plain
 * TcpListener that plays the gateway on that same port. The crc helper is checked against a known
 * value and a hand-built packet. Each test that binds the port frees it in a finally block, so the
 * next test can bind it again.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CanBus;
using Mivatix.Can;
using Mivatix.Can.Resources.SocketCAN;
using Mivatix.Can.Resources.MIVATIX_USBCAN;
using Xunit;

public class CanBusTests
{
    [Fact]
    public void FrameSentThroughOneSocketCanBackEndReachesTheOther()
    {
        // The bus is started before either back end is initialised and is stopped in finally, even
        // when an assert throws.
        VirtualCanBus bus = new VirtualCanBus(29536);
        bus.Start();
        try
        {
            MivatixSocketCan a = new MivatixSocketCan(), b = new MivatixSocketCan();
            a.Initialize(1, 250000, FrameType.EXTENDED);
            b.Initialize(1, 250000, FrameType.EXTENDED);
            CanFrame got = default(CanFrame);
            ManualResetEvent done = new ManualResetEvent(false);
            // The handler is set before Transmit, so the frame cannot arrive before anyone
            // listens. got and done carry it back to the test, and WaitOne(5000) turns a lost
            // frame into a failure after five seconds instead of a hang.
            b.CanFrameReceived = f => { got = f; done.Set(); };
            // 0x18EAFF00 is above 0x7FF, so it only fits the 29-bit EXTENDED frame type that both
            // sides were initialised with. DLC 3 matches the three data bytes.
            a.Transmit(new CanFrame { ID = 0x18EAFF00, DLC = 3, Data = new byte[] { 0x00, 0xEE, 0x00 } });
            Assert.True(done.WaitOne(5000));
            Assert.Equal(0x18EAFF00u, got.ID);
            Assert.Equal(new byte[] { 0x00, 0xEE, 0x00 }, got.Data);
            a.Terminate(); b.Terminate();
        }
        finally
        {
            bus.Stop();
        }
    }

    [Fact]
    public void FrameReceivedInBcmModeKeepsAllItsDataBytes()
    {
        // A gateway in BCM mode writes each data byte as its own field; a frame without data comes first.
        TcpListener gateway = new TcpListener(IPAddress.Loopback, 29536);
        gateway.Start();
        try
        {
            MivatixSocketCan can = new MivatixSocketCan();
            can.Initialize(1, 250000, FrameType.EXTENDED);
            // AcceptTcpClient blocks until the back end initialised above has connected, so the
            // listener must be started before Initialize.
            using (TcpClient peer = gateway.AcceptTcpClient())
            {
                // BCM mode is switched on before the gateway writes anything, so the very first
                // bytes are read in that mode.
                can.BCMMode = true;
                CanFrame got = default(CanFrame);
                ManualResetEvent done = new ManualResetEvent(false);
                can.CanFrameReceived = f => { got = f; done.Set(); };
                // The expected 00 EE 00 01 are the four hex fields of the second frame, after its
                // ID 18EAFF00 and its time 1.000100. The first frame has an ID and a time only.
                byte[] frames = Encoding.ASCII.GetBytes("< frame 18EAFF00 1.000000 >< frame 18EAFF00 1.000100 00 EE 00 01 >");
                peer.GetStream().Write(frames, 0, frames.Length);
                Assert.True(done.WaitOne(5000));
                Assert.Equal(new byte[] { 0x00, 0xEE, 0x00, 0x01 }, got.Data);
                can.Terminate();
            }
        }
        finally
        {
            gateway.Stop();
        }
    }

    [Fact]
    public void CrcIsCcittAndChecksAPacket()
    {
        // 0x31C3 is the standard check value of CRC-16 with the CCITT polynomial 0x1021 and
        // initial value 0 (XMODEM) over the nine ASCII digits 1 to 9.
        Assert.Equal(0x31C3, crc.Compute16CCITT(Encoding.ASCII.GetBytes("123456789"), 9));

        // sync 0x4024, crc, id FRAME, length 11, then id 0x123, specs (standard, DLC 0).
        byte[] packet = { 0x24, 0x40, 0, 0, 0x01, 11, 0x23, 0x01, 0, 0, 0x10 };
        // The CRC covers the 7 bytes from index 4 (frame id through specs). It is stored at bytes
        // 2 and 3 in the byte order BitConverter uses, which is low byte first on a little-endian
        // machine.
        BitConverter.GetBytes(crc.Compute16CCITT(packet.Skip(4).ToArray(), 7)).CopyTo(packet, 2);
        Assert.True(crc.IsValid(packet));
        // Flipping the low bit of the id's first byte turns 0x23 into 0x22, which must make the
        // stored CRC no longer match.
        packet[6] ^= 1;
        Assert.False(crc.IsValid(packet));
    }
}
