/*
 * Checks two IBS behaviours. First, two network managers, each on its own SocketCAN handle over a
 * virtual bus, claim addresses, and device A, which adds a partner matching B's NAME once online,
 * must report the partner connection with both addresses. Second, the event trigger's 32 time
 * slots must all be free again after heavy concurrent Add and Remove.
 */
using System;
using System.Threading;
using CanBus;
using Mivatix.Can;
using Mivatix.Can.Resources.SocketCAN;
using Mivatix.Flash;
using Mivatix.Ibs;
using Xunit;

public class IbsTests
{
    [Fact]
    public void TwoDevicesClaimAddressesOverTheBusAndOneFindsTheOtherAsPartner()
    {
        // Once started, the bus is stopped in the finally block even when an assertion fails.
        VirtualCanBus bus = new VirtualCanBus(29536);
        bus.Start();
        try
        {
            MivatixSocketCan canA = new MivatixSocketCan(), canB = new MivatixSocketCan();
            canA.Initialize(1, 250000, FrameType.EXTENDED);
            canB.Initialize(1, 250000, FrameType.EXTENDED);
            IbsNetworkManagement netA = new IbsNetworkManagement(canA), netB = new IbsNetworkManagement(canB);
            Thread.Sleep(700); // the managers subscribe to received frames after 500 ms

            IbsNAME nameB = new IbsNAME { ManufacturerCode = MC.NAVTRONICS, IndustryGroup = IG.GLOBAL, Function = 16, IdentityNumber = 2, SelfConfigurableAddress = true };
            IbsDevice a = new IbsDevice(new IbsNAME { ManufacturerCode = MC.NAVTRONICS, IndustryGroup = IG.GLOBAL, Function = 23, IdentityNumber = 1, SelfConfigurableAddress = true }, 0x1C, netA);
            IbsDevice b = new IbsDevice(nameB, 0x13, netB);
            // The mask cares only about manufacturer code and function, so B's NAME (function 16)
            // matches and A's own NAME (function 23) does not.
            FlashDevice partner = new FlashDevice(nameB, new IbsMask { ManufacturerCode = IbsMaskType.Care, Function = IbsMaskType.Care });
            ManualResetEvent found = new ManualResetEvent(false);
            a.PartnerConnection += (s, e) => found.Set();
            // The partner is only added once A is online, after its address claim.
            a.StatusChanged += (s, e) => { if (a.Online) a.AddPartner(partner); }; // as VehicleNavigationController does

            a.Connect();
            b.Connect();
            Assert.True(found.WaitOne(10000));
            Assert.True(SpinWait.SpinUntil(() => a.Online && b.Online, 5000));
            // With no address conflict each device keeps its preferred address: B's 0x13 becomes
            // the partner's source and A's 0x1C its master.
            Assert.Equal(0x13, partner.SourceAddress);
            Assert.Equal(0x1C, partner.MasterAddress);
            netA.Dispose(); netB.Dispose();
            canA.Terminate(); canB.Terminate();
        }
        finally
        {
            bus.Stop();
        }
    }

    // Slots taken and given back from several threads while the trigger's own timer frees the
    // one-shot ones (no synchronizing object, as IbsNetworkManagement makes it): all 32 end free.
    [Fact]
    public void SlotsAddedAndRemovedFromSeveralThreadsAreAllFreeAgain()
    {
        using (IbsEventTrigger trigger = new IbsEventTrigger(false, 1))
        {
            EventHandler handler = (s, e) => { };
            Exception error = null;
            Thread[] threads = new Thread[8];
            for (int t = 0; t < threads.Length; t++)
                (threads[t] = new Thread(() => { try { for (int i = 0; i < 20000; i++) { trigger.Add(0, handler); trigger.Remove(handler); } } catch (Exception e) { error = e; } })).Start();
            // The join timeout makes a deadlock fail the test instead of hanging the run.
            foreach (Thread t in threads) Assert.True(t.Join(30000));
            Assert.Null(error);
            // The trigger's own timer frees the one-shot slots, so the count may still be catching
            // up after the threads end; wait up to 2 s before asserting.
            SpinWait.SpinUntil(() => trigger.AvailableTimeSlots == 32, 2000);
            Assert.Equal(32, trigger.AvailableTimeSlots);
        }
    }
}
