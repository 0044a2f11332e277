using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CanBus;
using Mivatix.Can;
using Mivatix.Can.Resources.SocketCAN;
using Mivatix.Common;
using Mivatix.Crs;
using Mivatix.Ibs;
using ObroRix;
using ObroRix.Classes;
using ObroRix.UserControls;
using Xunit;

public class InfoScreenTests
{
    [Fact]
    public void WorkRegisterCountsAreaAndDistanceOfATrackAndResetsOneRegister()
    {
        WorkRecorderCollection registers = new WorkRecorderCollection();
        registers.Update(new Cartesian(0, 0), 2f, 3f);
        registers.Pauzed = false; // the implement starts working at (0,0)
        registers.Update(new Cartesian(30, 40), 2f, 3f);
        registers.Pauzed = true; // 50 m driven with 3 m width

        Assert.Equal(150f, registers[0].TotalArea, 3);
        Assert.Equal(50f, registers[0].TotalDistance, 3);
        registers.Reset(1);
        Assert.Equal(new[] { 150f, 0f }, new[] { registers[0].TotalArea, registers[1].TotalArea });
    }

    [Fact]
    public void CanPageListsTheDevicesThatClaimedAnAddressOnTheBus()
    {
        VirtualCanBus bus = new VirtualCanBus(29536);
        bus.Start();
        try
        {
            MivatixSocketCan canA = new MivatixSocketCan(), canB = new MivatixSocketCan();
            canA.Initialize(1, 250000, FrameType.EXTENDED);
            canB.Initialize(1, 250000, FrameType.EXTENDED);
            IbsNetworkManagement terminal = new IbsNetworkManagement(canA), other = new IbsNetworkManagement(canB);
            Thread.Sleep(700); // the managers subscribe to received frames after 500 ms
            IbsDevice own = new IbsDevice(new IbsNAME { ManufacturerCode = MC.NAVTRONICS, IndustryGroup = IG.GLOBAL, Function = 23, IdentityNumber = 1, SelfConfigurableAddress = true }, 0x1C, terminal) { Label = "TNC" };
            IbsDevice ecu = new IbsDevice(new IbsNAME { ManufacturerCode = MC.NAVTRONICS, IndustryGroup = IG.GLOBAL, Function = 16, IdentityNumber = 2, SelfConfigurableAddress = true }, 0x13, other);
            own.Connect();
            ecu.Connect();

            Assert.True(SpinWait.SpinUntil(() => own.Online && terminal.BusDevices.Any(d => d.SourceAddress == 0x13), 10000));
            string[][] rows = ucCanInfo.DeviceRows(terminal).ToArray();
            Assert.Contains(rows, r => r[0] == "0x1C" && r[1] == "TNC" && r[3] == "Online");
            Assert.Contains(rows, r => r[0] == "0x13" && r[2] == "NAVTRONICS");
            terminal.Dispose(); other.Dispose();
            canA.Terminate(); canB.Terminate();
        }
        finally
        {
            bus.Stop();
        }
    }

    // The receiver tab of the GPS page shows the rate the receiver measured (bytes per second) in KB/s.
    [Fact]
    public void GpsPageShowsTheReceiverDataRate()
    {
        Controller c = new Controller { OrDebug = new Mivatix.Dbg.EventTrace(System.IO.Path.GetTempFileName()), OrSettings = new SettingsController { ActiveMachine = new MachineSettings(), ActiveSystem = new SystemSettings(), ActiveUser = new UserSettings() } };
        c.OrGPS = new Mivatix.Gps.NmeaSimulator { RxBytesPerSecond = 2048 };
        c.OrVehicles = new VehicleController(c.OrSettings.ActiveMachine);
        c.OrCrs = new CoordinateConverter(c.OrSettings.ActiveSystem.Gps.Crs);
        using (ucGpsInfo page = new ucGpsInfo(c))
        {
            typeof(ucGpsInfo).GetMethod("updateReceiverInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, null);
            Assert.Equal("2.00 KB/s", ((Label)page.Controls.Find("lblDataRate", true)[0]).Text);
        }
    }

    // The info bar shows the off-track error cut to whole centimetres towards the offset F it is
    // measured from; an error below the offset keeps its own sign and size.
    [Fact]
    public void InfoBarShowsTheOffTrackErrorsAroundTheirOffsets()
    {
        Controller c = new Controller { OrSettings = new SettingsController { ActiveMachine = new MachineSettings(), ActiveSystem = new SystemSettings(), ActiveUser = new UserSettings() } };
        c.OrVehicles = new VehicleController(c.OrSettings.ActiveMachine);
        c.OrVehicles.myTractor.Settings.Offsets.F = 0.5f;
        c.OrVehicles.myRearImplement.Settings.Offsets.F = 0.5f;
        using (ucInfoBar bar = new ucInfoBar { Controller = c })
        {
            bar.ErrorMain = 0.25f;
            bar.ErrorAux = 0.25f;
            Assert.Equal("25 cm", ((Label)bar.Controls.Find("lblMainError", true)[0]).Text);
            Assert.Equal("25 cm", ((Label)bar.Controls.Find("lblAuxError", true)[0]).Text);
        }
    }
}

/// <summary>
/// The CAN controller on a copy of the sample settings (its can.log in a root of its own).
/// </summary>
[Collection("MIVATIX_ROOT")]
public class CanInfoScreenTests : Tests.SampleSettingsRoot
{
    // The steering unit claimed 0x15 before ObroRix joined the bus: once the TNC is online its bus
    // scan finds the unit there (not at the pre-registered 0x13); the page lists nothing once the bus stops.
    [Fact]
    public void CanPageShowsTheSteeringUnitAtTheAddressItClaimedUntilTheBusStops()
    {
        VirtualCanBus bus = new VirtualCanBus(29536);
        bus.Start();
        StandInEcu ecu = null;
        Controller c = new Controller { OrDebug = new Mivatix.Dbg.EventTrace(System.IO.Path.GetTempFileName()), OrSettings = new SettingsController { ActiveMachine = new MachineSettings(), ActiveSystem = new SystemSettings { CanHardware = CanManufacturer.SocketCAN }, ActiveUser = new UserSettings() } };
        c.OrSettings.ActiveMachine.IsoBus.SteerCtrl.Type = IbsStuHardwareType.MIVATIX;
        try
        {
            ecu = StandInEcu.Start(0x15);
            c.OrIBS = new CanController(c);
            c.OrIBS.Initialize();
            Assert.True(SpinWait.SpinUntil(() => ucCanInfo.DeviceRows(c.OrIBS.myIsoBus).Any(r => r[0] == "0x15" && r[1] == "  STU-0" && r[3] == "Online"), 10000));
            bus.Stop();
            Assert.True(SpinWait.SpinUntil(() => ucCanInfo.DeviceRows(c.OrIBS.myIsoBus).Count == 0, 5000));
        }
        finally
        {
            ecu?.Stop();
            c.OrIBS?.Terminate();
            bus.Stop();
        }
    }
}
