using System;
using System.Threading;
using CanBus;
using Mivatix.Can;
using Mivatix.Can.Resources.SocketCAN;
using Mivatix.Common;
using Mivatix.Eldavo;
using Mivatix.Ibs;
using Xunit;

namespace Tests.Eldavo
{
    public class EldavoTests
    {
        static IbsNetworkManagement Join(MivatixSocketCan can)
        {
            can.Initialize(1, 250000, FrameType.EXTENDED);
            return new IbsNetworkManagement(can);
        }

        // Over the CAN bus stand-in: a steering unit (a plain IbsDevice here) claims an address with the NAME
        // ObroRixNavigation's steering partner asks for; ReadyToSteer then follows the unit's guidance status.
        [Fact]
        public void ObroRixNavigationFindsTheSteeringUnitAndFollowsItsReadiness()
        {
            var bus = new VirtualCanBus(29536);
            bus.Start();
            MivatixSocketCan canStu = new MivatixSocketCan(), canTnc = new MivatixSocketCan();
            try
            {
                IbsNetworkManagement stuNet = Join(canStu), tncNet = Join(canTnc);
                var stu = new IbsDevice(new IbsNAME { ManufacturerCode = MC.NAVTRONICS, IndustryGroup = IG.GLOBAL, Function = 16, IdentityNumber = 7 }, 0x20, stuNet);
                var tnc = new ObroRixNavigation(IbsStuHardwareType.OEM, 1, tncNet);
                Thread.Sleep(700); // the managers subscribe to received frames after 500 ms
                tnc.Connect();
                stu.Connect();
                Assert.True(SpinWait.SpinUntil(() => tnc.IsStuReady, 5000));
                Assert.Equal(0x20, tnc.mySTU.SourceAddress);

                Action<SteeringController.SteeringSystemReadinessType> status = r =>
                {
                    IbsMessage m = new SteeringController.GuidanceMachineStatus
                    {
                        EstimatedCurvature = 0x7D80,
                        SteeringSystemReadiness = r,
                        SteeringInputPosition = SteeringController.SteeringInputPositionStatus.CorrectPosition
                    }.ToIbsMessage();
                    m.SourceAddress = 0x20;
                    m.Priority = IbsPriority.High;
                    m.ParameterGroupNumber = new IbsParameterGroupNumber { PDU_Format = 0xAC, PDU_Specific = 0xFF };
                    stuNet.Send(m);
                };
                status(SteeringController.SteeringSystemReadinessType.SystemIsReady);
                Assert.True(SpinWait.SpinUntil(() => tnc.mySTU.ReadyToSteer, 3000));
                status(SteeringController.SteeringSystemReadinessType.SystemIsNotReady);
                Assert.True(SpinWait.SpinUntil(() => !tnc.mySTU.ReadyToSteer, 3000));
                stuNet.Dispose();
                tncNet.Dispose();
            }
            finally
            {
                canStu.Terminate();
                canTnc.Terminate();
                bus.Stop();
            }
        }

        // A Xerion machine controller, pre-registered at 0xD2, sends remote engage (button held) to 0x1C; the
        // navigation controller of a PVED valve sits at 170 and eavesdrops it as it does for the other Claas.
        [Fact]
        public void WelvedexNavigationParsesTheXerionRemoteEngageItEavesdrops()
        {
            var bus = new VirtualCanBus(29536);
            bus.Start();
            MivatixSocketCan canMcu = new MivatixSocketCan(), canTnc = new MivatixSocketCan();
            try
            {
                IbsNetworkManagement mcuNet = Join(canMcu), tncNet = Join(canTnc);
                var tnc = new WelvedexNavigation(IbsStuHardwareType.SauerDanfossPved, 1, tncNet) { McuType = IbsMachineControllerType.ClaasXerionAtpReady };
                tnc.Connect();
                Assert.True(SpinWait.SpinUntil(() => tnc.IsMcuReady, 5000));
                var engage = new IbsMessage { Identifier = 0x18EF1CD2, DLC = 8, Data = new byte[] { 4, 0, 0, 0, 0, 0, 0, 0 } };
                // sent until parsed: the manager subscribes to received frames 500 ms after its construction
                Assert.True(SpinWait.SpinUntil(() => { mcuNet.Send(engage); Thread.Sleep(50); return tnc.myMCU.AutoSteerButtonStatus == ButtonStatus.Down; }, 5000));
                mcuNet.Dispose();
                tncNet.Dispose();
            }
            finally
            {
                canMcu.Terminate();
                canTnc.Terminate();
                bus.Stop();
            }
        }

        // Fendt's link variant: the valve status frame that follows the operator's engage (hydraulics leaving 0,
        // turning) engages autosteer; the first frame after the start, reporting not activated (-1), does not.
        [Fact]
        public void FendtLinkEngagesOnlyWhenTheHydraulicsLeaveTurning()
        {
            var stu = new SteeringController(new IbsNAME(), new IbsMask(), IbsStuHardwareType.FendtVarioGuideIntegrated);
            int engaged = 0;
            stu.EngageAutoSteer += (s, e) => engaged++;
            var counts = new System.Collections.Generic.List<int>();
            foreach (sbyte hydraulics in new sbyte[] { -1, 0, -1 })
            {
                IbsMessage m = new SteeringController.FendtValveStatus { HydraulicsStatus = hydraulics }.ToIbsMessage();
                m.ParameterGroupNumber = new IbsParameterGroupNumber { PDU_Format = 0xEF };
                stu.Parse(m);
                counts.Add(engaged);
            }
            Assert.Equal(new[] { 0, 0, 1 }, counts);
        }

        // Two inputs of an I/O controller without an event identifier switch on one after the other: each
        // reports its change.
        [Fact]
        public void EachUndefinedInputOfAnIoControllerReportsItsChange()
        {
            var ioc = new IOController(new IbsNAME(), new IbsMask());
            string raised = "";
            ioc.DinStatusChanged += (pin, on, isExtEvent) => raised += pin + ":" + on + " ";
            foreach (byte pin in new byte[] { 2, 3 })
                ioc.Parse(new IbsMessage { DLC = 3, ParameterGroupNumber = new IbsParameterGroupNumber { PDU_Format = 0xFF }, Data = new byte[] { 3, (byte)(pin << 1 | 1), 1 } });
            Assert.Equal("2:True 3:True ", raised);
        }
    }
}
