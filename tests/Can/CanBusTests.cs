using System;
using System.Linq;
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
        VirtualCanBus bus = new VirtualCanBus(29536);
        bus.Start();
        try
        {
            MivatixSocketCan a = new MivatixSocketCan(), b = new MivatixSocketCan();
            a.Initialize(1, 250000, FrameType.EXTENDED);
            b.Initialize(1, 250000, FrameType.EXTENDED);
            CanFrame got = default(CanFrame);
            ManualResetEvent done = new ManualResetEvent(false);
            b.CanFrameReceived = f => { got = f; done.Set(); };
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
}
