/*
 * Sets up a guidance control unit on an IBS bus and manages its partner devices. The constructor
 * checks the steering hardware type, sets this unit's own NAME and source address, and subscribes
 * to partner connection events. InitPartnerDevices builds partner descriptors for the IMU,
 * steering unit, machine controller and two IO controllers, each only when its Has flag is set.
 * Some partners are also pre-registered on the bus at fixed addresses. When the machine controller
 * partner connects, a 100 ms periodic timer starts sending it guidance status messages, which are
 * skipped while the bus is not ready.
 */
namespace Mivatix.Eldavo
{
using Mivatix.Ibs;
using System;
using Mivatix.Common;

    /// <summary>
    ///  A partner virtual terminal class representing the MIVATIX IBS Guidance Master Control Unit.
    /// </summary>
    public sealed class ObroRixNavigation : VehicleNavigationController
    {
        #region Public interface


        // Constructor needs STU type and name number as input arguments
        public ObroRixNavigation(IbsStuHardwareType type, UInt32 identityNumber, IbsNetworkManagement bus)
            : base(bus)
        {
            // Only these five steering types are accepted; any other value throws before any
            // property of this unit is set.
            switch (type)
            {
                case IbsStuHardwareType.MIVATIX:
                case IbsStuHardwareType.OEM:
                case IbsStuHardwareType.SelvodexCondor:
                case IbsStuHardwareType.AsaLift:
                case IbsStuHardwareType.MultiToolTrac:
                    break;
                default:
                    throw new ArgumentException("Invalid steering type");
            }

            StuType = type;

            // This unit always claims the fixed source address 0x1C, whatever the steering type.
            SourceAddress = 0x1C;
            IbsNAME name = new IbsNAME
            {
                ManufacturerCode = MC.NAVTRONICS,
                IndustryGroup = IG.GLOBAL,
                DeviceClass = DC.NON_SPECIFIC,
                IdentityNumber = identityNumber,
                Function = 23,
                FunctionInstance = 0,
                SelfConfigurableAddress = true
            };
            // This replaces the initializer's true, so only an OEM steering type keeps a
            // self-configurable address; MIVATIX, for example, ends up with false.
            name.SelfConfigurableAddress = StuType == IbsStuHardwareType.OEM;
            NAME = name;
            // The handler is attached once per instance, and onPartnerConnection is where the
            // machine controller's guidance status stream is started.
            PartnerConnection += this.onPartnerConnection;

        }
        #endregion Public interface


        /// <summary>
        /// Partners are added in the order IMU, steering, machine controller, IO, IO2, and their
        /// status lines appear in that order; each Init method returns at once when its Has flag is
        /// false.
        /// </summary>
        protected override void InitPartnerDevices()
        {
            InitImuPartner();
            InitStuPartner();
            InitMcuPartner();
            InitIocPartner();
            InitIoc2Partner();
        }

        private void InitImuPartner()
        {
            if (!HasIMU)
            {
                return;
            }

            IbsNAME imuNAME = new IbsNAME
            {
                SelfConfigurableAddress = true,
                ManufacturerCode = MC.NAVTRONICS,
                IndustryGroup = IG.GLOBAL,
                DeviceClass = DC.NON_SPECIFIC,
                Function = 45,
                FunctionInstance = 0
            };

            // Every field given a value in imuNAME is marked Care, so a connecting device must
            // match it on all six.
            IbsMask imuMask = new IbsMask
            {
                SelfConfigurableAddress = IbsMaskType.Care,
                ManufacturerCode = IbsMaskType.Care,
                IndustryGroup = IbsMaskType.Care,
                DeviceClass = IbsMaskType.Care,
                Function = IbsMaskType.Care,
                FunctionInstance = IbsMaskType.Care
            };

            myIMU = new DynamIQ(imuNAME, imuMask) { Label = "IMU-0" };
            AddPartner(myIMU);
            myIsoBus.WriteStatusUpdate(Label, "DynamIQ partner initialized");
        }

        private void InitStuPartner()
        {
            if (!HasSTU)
            {
                return;
            }

            IbsNAME stuNAME = new IbsNAME
            {
                ManufacturerCode = MC.NAVTRONICS,
                IndustryGroup = IG.GLOBAL,
                DeviceClass = DC.NON_SPECIFIC,
                Function = 16,
                FunctionInstance = 0
            };
            // The steering type chooses the address at which the steering unit is pre-registered:
            // 0x13 for MIVATIX and SelvodexCondor, 0x20 for AsaLift. OEM and MultiToolTrac add no
            // bus entry.
            switch (StuType)
            {
                case IbsStuHardwareType.MIVATIX:
                case IbsStuHardwareType.SelvodexCondor:
                    myIsoBus.BusDevices.Add(new IbsDeviceBase(stuNAME, 0x13));
                    break;
                case IbsStuHardwareType.AsaLift:
                    myIsoBus.BusDevices.Add(new IbsDeviceBase(stuNAME, 0x20));
                    break;
                case IbsStuHardwareType.OEM:
                    break;
            }

            // Unlike the IMU mask, this one marks only manufacturer, function and function
            // instance as Care; industry group and device class are not set here.
            IbsMask stuMask = new IbsMask
            {
                ManufacturerCode = IbsMaskType.Care,
                Function = IbsMaskType.Care,
                FunctionInstance = IbsMaskType.Care
            };

            // StuType is passed on, so the steering controller partner receives the same hardware
            // type that the constructor checked.
            mySTU = new SteeringController(stuNAME, stuMask, StuType) { Label = "STU-0" };
            AddPartner(mySTU);
            myIsoBus.WriteStatusUpdate(Label, "Steering Controller partner initialized");
        }


        private void InitIocPartner()
        {
            if (!HasIOC)
            {
                return;
            }

            // IOC-0 uses FunctionInstance 0 and, unlike IOC-2, is not pre-registered in
            // BusDevices.
            IbsNAME iocNAME = new IbsNAME
            {
                IndustryGroup = IG.GLOBAL,
                DeviceClass = DC.NON_SPECIFIC,
                ManufacturerCode = MC.NAVTRONICS,
                Function = 0x42,    // 66 Guidance IO
                FunctionInstance = 0
            };
            IbsMask iocMask = new IbsMask
            {
                ManufacturerCode = IbsMaskType.Care,
                DeviceClass = IbsMaskType.Care,
                Function = IbsMaskType.Care,
                FunctionInstance = IbsMaskType.Care
            };

            myIOC = new IOController(iocNAME, iocMask) { Label = "IOC-0" };
            AddPartner(myIOC);
            myIsoBus.WriteStatusUpdate(Label, "IO Controller partner initialized");
        }

        private void InitIoc2Partner()
        {
            if (!HasIOC2)
            {
                return;
            }

            // Identical to the first IO controller's NAME except for FunctionInstance 2, which is
            // what tells the two apart.
            IbsNAME ioc2NAME = new IbsNAME
            {
                IndustryGroup = IG.GLOBAL,
                DeviceClass = DC.NON_SPECIFIC,
                ManufacturerCode = MC.NAVTRONICS,
                Function = 0x42,    // 66 Guidance IO
                FunctionInstance = 2
            };
            // The second IO controller is pre-registered at the fixed address 107.
            myIsoBus.BusDevices.Add(new IbsDeviceBase(ioc2NAME, 107));

            IbsMask iocMask = new IbsMask
            {
                ManufacturerCode = IbsMaskType.Care,
                DeviceClass = IbsMaskType.Care,
                Function = IbsMaskType.Care,
                FunctionInstance = IbsMaskType.Care
            };

            myIOC2 = new IOController(ioc2NAME, iocMask) { Label = "IOC-2" };
            AddPartner(myIOC2);
            // The status text is the same as for the first IO controller, so the log does not show
            // which one was initialized.
            myIsoBus.WriteStatusUpdate(Label, "IO Controller partner initialized");
        }

        private void InitMcuPartner()
        {
            if (!HasMCU)
            {
                return;
            }

            // All known machine controllers share source address 0x60. The ASALIFT case reuses the
            // label "AMC", the same as SELVODEX.
            switch (McuType)
            {
                // Each known type builds its own controller class at address 0x60, registers that
                // NAME and address pair in BusDevices, and only then stores it in myMCU.
                case IbsMachineControllerType.SelvodexCondor:
                    SelvodexMachineController amc = new SelvodexMachineController
                    {
                        SourceAddress = 0x60,
                        Label = "AMC"
                    };
                    myIsoBus.BusDevices.Add(new IbsDeviceBase(amc.NAME, amc.SourceAddress));
                    myMCU = amc;
                    break;
                case IbsMachineControllerType.DelvanoCommander2:
                    DelvanoMachineController dmc = new DelvanoMachineController
                    {
                        SourceAddress = 0x60,
                        Label = "DMC"
                    };
                    myIsoBus.BusDevices.Add(new IbsDeviceBase(dmc.NAME, dmc.SourceAddress));
                    myMCU = dmc;
                    break;
                case IbsMachineControllerType.AsaLift:
                    AsaLiftMachineController alift = new AsaLiftMachineController
                    {
                        SourceAddress = 0x60,
                        Label = "AMC"
                    };
                    myIsoBus.BusDevices.Add(new IbsDeviceBase(alift.NAME, alift.SourceAddress));
                    myMCU = alift;
                    break;
                case IbsMachineControllerType.MultiToolTrac:
                    MttMachineController mtt = new MttMachineController
                    {
                        SourceAddress = 0x60,
                        Label = "MMC"
                    };
                    myIsoBus.BusDevices.Add(new IbsDeviceBase(mtt.NAME, mtt.SourceAddress));
                    myMCU = mtt;
                    break;
                // For an unknown type this returns before AddPartner, so no machine controller
                // partner is added and myMCU is not assigned here.
                default:
                    myIsoBus.WriteStatusUpdate(Label, "Unknown Machine Controller partner");
                    return;
            }

            AddPartner(myMCU);
            myIsoBus.WriteStatusUpdate(Label, "Machine Controller partner initialized");
        }



        // Callback for partner device connection
        private void onPartnerConnection(object sender, EventArgs e)
        {
            // The cast requires that the sender is an IbsPartnerDevice; any other sender throws
            // InvalidCastException.
            IbsPartnerDevice partner = (IbsPartnerDevice)sender;

            // Check MCU
            if (((object)myMCU != null) && (myMCU.Equals(partner.NAME)))
            {
                // These four types are the same ones InitMcuPartner can build, so the stream
                // starts for any machine controller this class created.
                if ((McuType == IbsMachineControllerType.SelvodexCondor) ||
                    (McuType == IbsMachineControllerType.AsaLift) ||
                    (McuType == IbsMachineControllerType.MultiToolTrac) ||
                    (McuType == IbsMachineControllerType.DelvanoCommander2))
                {
                    // An interval of 100 in periodic mode gives the 10 Hz rate named in the status
                    // line, with GuidanceStatus as the tick handler.
                    myIsoBus.MyEventGen.Add(100, GuidanceStatus, null, TimerMode.Periodic);
                    myIsoBus.WriteStatusUpdate(Label, "Start sending periodic Guidance Status messages (10Hz)");
                }
                return;
            }
        }

        private void GuidanceStatus(object sender, EventArgs e)
        {
            // While the bus is not ready the tick sends nothing, and the next tick tries again.
            if (!myIsoBus.Ready)
            {
                return;
            }
            // The machine controller object builds the guidance status message itself, and this
            // unit only sends it.
            myIsoBus.Send(myMCU.GuidanceStatus());
        }

    }
}
