/*
 * Runs the diagnostic layer against a StandInEcu at address 0x13 over the VirtualCanBus. OnBus
 * builds, in order, the bus, the ECU, a SocketCAN back end, the network management and the
 * DiagnosticServiceController. It waits for the ECU and then the controller to come online, runs
 * the test body, and stops the ECU, the back end and the bus in finally. One test writes a
 * steering parameter and reads it back; the other flashes a 16-byte S-record file and checks the
 * ECU's memory, the byte counts and the firmware version.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using CanBus;
using Mivatix.Can;
using Mivatix.Can.Resources.SocketCAN;
using Mivatix.Common;
using Mivatix.Eldavo;
using Mivatix.Flash;
using Mivatix.Ibs;
using Xunit;

public class EcuTests
{
    // The bus, the stand-in ECU and a DiagnosticServiceController (which hands its partners their messages) online.
    static void OnBus(Action<StandInEcu, DiagnosticServiceController, IbsNetworkManagement> test)
    {
        // All three tests in this class and the CAN tests use port 29536; the bus is stopped last
        // in finally.
        VirtualCanBus bus = new VirtualCanBus(29536);
        bus.Start();
        StandInEcu ecu = StandInEcu.Start(0x13);
        MivatixSocketCan can = new MivatixSocketCan();
        try
        {
            can.Initialize(1, 250000, FrameType.EXTENDED);
            IbsNetworkManagement net = new IbsNetworkManagement(can);
            DiagnosticServiceController dsc = new DiagnosticServiceController(net);
            Thread.Sleep(700); // the manager subscribes to received frames after 500 ms
            Assert.True(SpinWait.SpinUntil(() => ecu.Online, 5000));
            dsc.Connect();
            Assert.True(SpinWait.SpinUntil(() => dsc.Online && dsc.BootloaderDevice != null && dsc.Partners.Contains(dsc.BootloaderDevice), 5000)); // its partners are set up once it is online
            test(ecu, dsc, net);
            net.Dispose();
        }
        finally
        {
            // Teardown runs in the reverse order of start-up, so the bus outlives both the ECU and
            // the back end that use it.
            ecu.Stop();
            can.Terminate();
            bus.Stop();
        }
    }

    [Fact]
    public void SteeringControllerFindsTheEcuReadyAndAWrittenParameterReadsBack()
    {
        OnBus((ecu, dsc, net) =>
        {
            SteeringController stu = new SteeringController(StandInEcu.SteeringUnit,
                new IbsMask { ManufacturerCode = IbsMaskType.Care, Function = IbsMaskType.Care, FunctionInstance = IbsMaskType.Care }, IbsStuHardwareType.MIVATIX);
            dsc.AddPartner(stu);
            Assert.True(SpinWait.SpinUntil(() => stu.ReadyToSteer, 5000));
            // 0x13 is the address passed to StandInEcu.Start in OnBus.
            Assert.Equal(0x13, stu.SourceAddress);

            // Parameter 361 is written as the UINT16 value 1234. The wait returns once an entry
            // with ID 361 appears in Parameters.
            net.Send(stu.SetParameterValue(361, IbsEcu.ParameterType.UINT16, (ushort)1234));
            Assert.True(SpinWait.SpinUntil(() => stu.Parameters.Any(p => p.ID == 361), 5000));
            // Clearing Parameters means the next wait can only end through the reply to
            // RequestParameter, not through the entry left by the write.
            stu.Parameters.Clear();
            net.Send(stu.RequestParameter(361));
            Assert.True(SpinWait.SpinUntil(() => stu.Parameters.Any(p => p.ID == 361), 5000));
            Assert.Equal((ushort)1234, stu.GetParameterValue(361));
        });
    }

    [Fact]
    public void DiagnosticServiceControllerFlashesAnSrecordFileToTheEcu()
    {
        string file = Path.GetTempFileName();
        // The S1 record carries 16 data bytes, 01 to 10 hex, at address 0x1001. These are the 16
        // bytes that the byte counts and the memory check below expect.
        File.WriteAllLines(file, new[] { "S00600004844521B", "S11310010102030405060708090A0B0C0D0E0F1066", "S9030000FC" });
        SrecParser parser = new SrecParser(file, 8);
        parser.Parse();
        OnBus((ecu, dsc, net) =>
        {
            dsc.SetPartnerName(StandInEcu.SteeringUnit);
            dsc.StartFlash(parser);
            // The wait ends on Finished or on Failed, and its own result is ignored. A failed
            // flash is therefore reported by the Mode assert below rather than by a timeout.
            SpinWait.SpinUntil(() => dsc.GetFlashStatus().Mode == DiagnosticServiceController.FlashMode.Finished || dsc.GetFlashStatus().Mode == DiagnosticServiceController.FlashMode.Failed, 10000);
            Assert.Equal(DiagnosticServiceController.FlashMode.Finished, dsc.GetFlashStatus().Mode);
            Assert.Equal(16, dsc.GetFlashStatus().NrOfBytesWritten);
            Assert.Equal(16, dsc.GetFlashStatus().NrOfBytesToWrite);
            // The ECU's memory must hold exactly the bytes 1 to 16, in order.
            Assert.Equal(Enumerable.Range(1, 16).Select(i => (byte)i), ecu.Memory.Values);
            Assert.Equal(new Version(1, 0, 0), dsc.EcuFwVersion);
        });
        File.Delete(file);
    }
}
