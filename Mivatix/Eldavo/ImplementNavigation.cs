/*
 * Sets up a navigation controller for an implement, registered under a fixed source address and a
 * NAME that names this device as a vehicle navigation function. InitPartnerDevices creates up to
 * three partner ECUs in a fixed order, an IMU, a steering controller and an IO controller, each
 * only when its Has flag is set. Each partner gets its own NAME and a mask with all bits set on
 * chosen fields. It is added through AddPartner and logged through myIsoBus.
 */
using Mivatix.Ibs;
using Mivatix.Common;

namespace Mivatix.Eldavo
{
    /// <summary>
    /// class ImplementNavigation
    /// </summary>
    public sealed class ImplementNavigation : VehicleNavigationController
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="identityNumber"></param>
        /// <param name="bus"></param>
        public ImplementNavigation(uint identityNumber, IbsNetworkManagement bus)
            : base(bus)
        {
            // StuType is set here, before any partner initialization, so InitStuPartner passes
            // None to the SteeringController.
            StuType = IbsStuHardwareType.None;

            // The address is fixed at 29, while the NAME below allows the address to be
            // self-configured.
            SourceAddress = (byte)29; 
            
            IbsNAME mySelfName = new IbsNAME()
            {
                SelfConfigurableAddress = true,
                ManufacturerCode = MC.NAVTRONICS,
                IndustryGroup = IG.AGRICULTURE,
                DeviceClass = DC.TRACTOR,
                IdentityNumber = identityNumber,
                Function = (byte)Function.VehicleNavigation,
                FunctionInstance = 1,
            };

            NAME = mySelfName;
        }

        /// <summary>
        /// 
        /// </summary>
        protected override void InitPartnerDevices()
        {
            // A partner whose flag is false is skipped without any error or log entry.
            InitImuPartner();
            InitStuPartner();
            InitIocPartner();
        }

        /// <summary>
        /// 
        /// </summary>
        private void InitImuPartner()
        {
            if (!HasIMU)
                return;

            IbsNAME partnerName = new IbsNAME()
            {
                SelfConfigurableAddress = true,
                ManufacturerCode = MC.NAVTRONICS,
                IndustryGroup = IG.AGRICULTURE,
                DeviceClass = DC.TRACTOR,
                Function = (byte)Function.DynamIq,
                FunctionInstance = 1,
            };

            // All bits are set for the self-configurable, function and function-instance fields.
            // Every other mask field keeps its default value.
            IbsMask mask = new IbsMask()
            {
                SelfConfigurableAddress = unchecked((IbsMaskType)(-1)),
                Function = unchecked((IbsMaskType)(-1)),
                FunctionInstance = unchecked((IbsMaskType)(-1)),
            };

            myIMU = new DynamIQ(partnerName, mask)
            {
                Label = "IMU-1"
            };
            AddPartner(myIMU);

            myIsoBus.WriteStatusUpdate(Label, "DynamIQ partner initialized");
        }

        /// <summary>
        /// 
        /// </summary>
        private void InitStuPartner()
        {
            if (!HasSTU)
                return;

            IbsNAME partnerName = new IbsNAME()
            {
                IndustryGroup = IG.AGRICULTURE,
                DeviceClass = DC.Human,
                ManufacturerCode = MC.NAVTRONICS,
                Function = (byte)Function.SteeringControlUnit,
                FunctionInstance = 1,
            };

            // Unlike the IMU mask, this one sets manufacturer code instead of the
            // self-configurable field.
            IbsMask mask = new IbsMask()
            {
                ManufacturerCode = unchecked((IbsMaskType)(-1)),
                Function = unchecked((IbsMaskType)(-1)),
                FunctionInstance = unchecked((IbsMaskType)(-1)),
            };

            mySTU = new SteeringController(partnerName, mask, StuType)
            {
                Label = "STU-1"
            };
            AddPartner(mySTU);

            myIsoBus.WriteStatusUpdate(Label, "Steering Controller partner initialized");
        }

        /// <summary>
        /// 
        /// </summary>
        private void InitIocPartner()
        {
            if (!HasIOC)
                return;

            IbsNAME partnerName = new IbsNAME()
            {
                IndustryGroup = IG.AGRICULTURE,
                DeviceClass = DC.Gateway,
                ManufacturerCode = MC.NAVTRONICS,
                Function = (byte)Function.InputOutputController,
                FunctionInstance = 1,
            };

            // Sets all bits for four fields: manufacturer code, device class, function and
            // function instance.
            IbsMask mask = new IbsMask()
            {
                ManufacturerCode = unchecked((IbsMaskType)(-1)),
                DeviceClass = unchecked((IbsMaskType)(-1)),
                Function = unchecked((IbsMaskType)(-1)),
                FunctionInstance = unchecked((IbsMaskType)(-1)),
            };

            myIOC = new IOController(partnerName, mask)
            {
                Label = "IOC-1",
            };

            // The status line is written only after the partner has been added.
            AddPartner(myIOC);
            myIsoBus.WriteStatusUpdate(Label, "IO Controller partner initialized");
        }
    }
}
