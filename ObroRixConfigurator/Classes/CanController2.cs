using System;
using Mivatix.Can;
using Mivatix.Ibs;
using Mivatix.Common;
using Mivatix.Eldavo;
using Mivatix.Flash;
using Mivatix.Scu;

using CAN = Mivatix.Can.Resources;


namespace ObroRix.Configurator.Classes
{
    /// <summary>
    /// Provides means for communication with a CAN hardware and a ISOBUS
    /// </summary>
    public sealed class CanController2
    {
        #region - Event Handlers -

        /// <summary>
        /// Raises when the device status has changed
        /// </summary>
        public event EventHandler DeviceStatusChanged;

        #endregion - Event Handlers -


        #region - Properties -

        /// <summary>
        /// Indicates whether CAN controller is available
        /// </summary>
        public Boolean Initialized { get { return (myIsoBus != null && myIsoBus.Ready); } }

        /// <summary>
        /// Indicates whether tractor navigation controller is connected
        /// </summary>
        public Boolean HasTractorController { get { return Initialized && myTNC != null && myTNC.Online; } }
        
        /// <summary>
        /// Indicates whether implement navigation controller is connected
        /// </summary>
        public Boolean HasImplementController { get { return Initialized && myINC != null && myINC.Online; } }

        /// <summary>
        /// Indicates whether a diagnostic service tool device is connected
        /// </summary>
        public Boolean HasDiagnosticController { get { return Initialized && myDST != null && myDST.Online; } }

        /// <summary>
        /// Indicates whether a tractor STU device is connected
        /// </summary>
        public Boolean HasTractorSteeringController { get { return HasTractorController && myTNC.IsStuReady && (myTNC.mySTU.ApplicationType == IbsStuApplicationType.DEFAULT || myTNC.mySTU.ApplicationType == IbsStuApplicationType.DEER6XSTEERING || myTNC.mySTU.ApplicationType == IbsStuApplicationType.DEER6RSTEERING); } }

        /// <summary>
        /// Indicates whether a side sift STU device is connected
        /// </summary>
        public Boolean HasSideShiftController { get { return HasImplementController && myINC.IsStuReady && myINC.mySTU.ApplicationType == IbsStuApplicationType.MATROSOV_SIDESHIFTSTEERING; } }

        /// <summary>
        /// Indicates whether a on-land plough STU device is connected
        /// </summary>
        public Boolean HasOnlandPloughController { get { return HasImplementController && myINC.IsStuReady && myINC.mySTU.ApplicationType == IbsStuApplicationType.ONLAND_PLOUGH; } }

        /// <summary>
        /// Indicates whether section controller (SCU) is connected
        /// </summary>
        public Boolean HasSectionController { get { return Initialized && mySCU != null && mySCU.Online; } }

        /// <summary>
        /// Indicates the count of the devices availbable on the bus
        /// </summary>
        public int DeviceCount { get { return myIsoBus.BusDevices.Count; } }

        #endregion - Properties -

        /// <summary>
        /// Section controller device, iso address is set to 129
        /// </summary>
        public SectionController mySCU;
        
        /// <summary>
        /// Tractor Navigation Controller for configuration handling of the tractor connected
        /// </summary>
        public VehicleNavigationController myTNC;

        /// <summary>
        /// Implement Navigation Controller for configuration handling of the implement connected
        /// </summary>
        public VehicleNavigationController myINC;

        /// <summary>
        /// DiagnosticService controller for load measurement calibration connected
        /// </summary>
        public DiagnosticServiceController myDST;

        /// <summary>
        /// Device which represents the CAN transciever card used for communication
        /// </summary>
        private ICanHardware myCanCard;

        /// <summary>
        /// Network manager for the CAN device
        /// </summary>
        private IbsNetworkManagement myIsoBus;

        /// <summary>
        /// Application controller
        /// </summary>
        private readonly Controller appController;


        /// <summary>
        /// Only stores the controller; no hardware or bus object exists until Initialize is called,
        /// so every device property reads false until then.
        /// </summary>
        public CanController2(Controller controller)
        {
            appController = controller;
        }


        /// <summary>
        /// Hardware must be created before the bus, because the network manager is built around the
        /// card instance held in myCanCard.
        /// </summary>
        public void Initialize()
        {
            initCanHardware();
            initISOBus();
        }

        public void Terminate()
        {
            // Nothing is torn down unless the bus reports ready, so a bus that was created but
            // never became ready keeps its card and controllers.
            if (!Initialized)
                return;

            try
            {
                // Controllers are disconnected while the bus still exists so they can still talk
                // over it; the bus and card are released only afterwards.
                DisconnectControllers();

                // The bus is cleared and disposed before the card is terminated, so the manager
                // stops using the card before the card goes away.
                myIsoBus.BusDevices.Clear();
                myIsoBus.Dispose();
                myIsoBus = null;

                myCanCard.Terminate();
                myCanCard = null;
            }
            catch (Exception Ex)
            {
                // Any failure here is only logged, which can leave some of the fields set and
                // others already null.
                writeLogMessage("CAN terminate error: " + Ex.Message);
            }
        }

        public void InitializeImplementNavigation()
        {
            // The controller is created once and reused; later calls only reconnect it if it has
            // gone offline.
            if (myINC == null)
            {
                // The identity number comes from the serial number and is 0 if that cannot be
                // parsed.
                myINC = new ImplementNavigation(getIdentityNumber(), myIsoBus);
                myINC.Label = "INC";
                myINC.HasIMU = true;
                myINC.StuType = IbsStuHardwareType.MIVATIX; 
                myINC.StatusChanged += new EventHandler(OnDeviceStatusChanged);
            }
            if (!myINC.Online)
            {
                myINC.Connect();
            }
        }

        /// <summary>
        /// Same create-once, reconnect-if-offline pattern as the implement controller, so calling
        /// this again on an online controller does nothing.
        /// </summary>
        public void InitializeTractorNavigation()
        {
            if (myTNC == null)
            {
                myTNC = new ObroRixNavigation(IbsStuHardwareType.MIVATIX, getIdentityNumber(), myIsoBus);
                myTNC.Label = "TNC";
                myTNC.HasIMU = true;
                myTNC.StatusChanged += new EventHandler(OnDeviceStatusChanged);
            }
            if (!myTNC.Online)
            {
                myTNC.Connect();
            }
        }


        public void InitializeSectionController()
        {
            if (mySCU == null)
            {
                // The section controller uses a fixed NAME with function 129 and identity 0
                // instead of the serial number, and asks to be self-configurable.
                IbsNAME name = new IbsNAME()
                {
                    ManufacturerCode = MC.NAVTRONICS,
                    IndustryGroup = IG.AGRICULTURE,
                    DeviceClass = DC.AUX_UNIT,
                    DeviceClassInstance = 0x00,
                    IdentityNumber = 0x00,       
                    Function = 129,
                    FunctionInstance = 0,
                    EcuInstance = 0,
                    SelfConfigurableAddress = true,
                };

                mySCU = new SectionController(name, 129, myIsoBus);
                mySCU.Label = "SCU";
                mySCU.StatusChanged += new EventHandler(OnDeviceStatusChanged);
            }
            // When offline it is brought up through Initialize with the common application data
            // folder, not through Connect like the other controllers.
            if (!mySCU.Online)
            {
                mySCU.Initialize(MivatixEnvironment.GetFolderPath(MivatixEnvironment.SpecialFolder.CommonApplicationData));
            }

        }

        public void InitializeDiagnosticServiceTool()
        {
            if (myDST == null)
            {
                myDST = new DiagnosticServiceController(myIsoBus);
                myDST.Label = "DST";
                myDST.StatusChanged += new EventHandler(OnDeviceStatusChanged);
            }
            if (!myDST.Online)
            {
                myDST.Connect();
            }
        }


        /// <summary>
        /// All controllers feed this single handler, and the sender passes through so subscribers
        /// can tell which device changed.
        /// </summary>
        private void OnDeviceStatusChanged(object sender, EventArgs e)
        {
            if (DeviceStatusChanged != null) 
                DeviceStatusChanged(sender, e);
        }
        /// <summary>
        /// The section controller is disconnected and cleared here too, so it is created again on
        /// the new bus after Terminate.
        /// </summary>
        private void DisconnectControllers()
        {
            if (mySCU != null)
            {
                mySCU.DisConnect();
                mySCU = null;
            }
            if (myTNC != null)
            {
                myTNC.DisConnect();
                myTNC = null;
            }
            if (myINC != null)
            {
                myINC.DisConnect();
                myINC = null;
            }
            if (myDST != null)
            {
                myDST.DisConnect();
                myDST = null;
            }
        }

        private void initCanHardware()
        {
            // 250000 bit/s is the ISOBUS bit rate; every adapter is opened at this rate with
            // extended (29-bit) frames.
            uint baudRate = 250000; // ISOBus
            // Default channel index, which the Vector, Viper and SocketCAN cases override.
            byte devIndex = 0x01;

            switch (appController.orSettings.ActiveSystem.CanHardware)
            {
                case CanManufacturer.Peak:
                    myCanCard = new CAN.Peak.PeakCan();                                
                    break;
                case CanManufacturer.Vector:
                    myCanCard = new CAN.Vector.VectorCan();
                    devIndex = 2;
                    break;
                case CanManufacturer.CC_Systems:
                    myCanCard = new CAN.CC_Systems.CC_Systems();
                    break;
                case CanManufacturer.Lawicel:
                    myCanCard = new CAN.Lawicel.LawicelCan();
                    break;
                case CanManufacturer.Viper4:
                    myCanCard = new CAN.Viper4.Viper4Can();
                    // Viper uses channel 0 when the ISO channel is selected and channel 3
                    // otherwise.
                    devIndex = (Byte)(appController.orSettings.ActiveMachine.IsoBus.UseIsoChannel ? 0 : 3); // ISO Delta
                    break;
                case CanManufacturer.SocketCAN:
                    myCanCard = new CAN.SocketCAN.MivatixSocketCan();
                    // SocketCAN uses channel 2 when the ISO channel is selected and channel 1
                    // otherwise.
                    devIndex = appController.orSettings.ActiveMachine.IsoBus.UseIsoChannel ? (byte)2 : (byte)1;
                    break;
                case CanManufacturer.MIVATIX_USB:
                    myCanCard = new CAN.MIVATIX_USBCAN.MivatixUsbCan();
                    break;
                case CanManufacturer.SYSTEC:
                    myCanCard = new CAN.Systec.SysWorxxCan();
                    break;
                default:
                    myCanCard = new CAN.MIVATIX_USBCAN.MivatixUsbCan(); 
                    // An unknown adapter type gets a card object that is never initialized,
                    // because this returns before Initialize is called.
                    return;
            }

            try
            {

                writeLogMessage("Module: " + appController.orSettings.ActiveSystem.CanHardware.ToString());
                myCanCard.Initialize(devIndex, baudRate, FrameType.EXTENDED);
                myCanCard.BufferingCanFrames = false;
                writeLogMessage("CAN hardware initialized");
            }
            catch (Exception Ex)
            {
                writeLogMessage("CAN hardware initialization error: " + Ex.Message);
            }
        }

        private void initISOBus()
        {
            // The bus is built only once, so a later Initialize call keeps the existing manager
            // and its original card.
            if (myIsoBus == null)
            {
                myIsoBus = new IbsNetworkManagement(myCanCard);
                myIsoBus.StatusUpdate += new IbsNetworkManagement.MessageEventHandler(writeLogMessage);

                writeLogMessage("Terminal hardware: " + appController.orSettings.ActiveSystem.DasBoard.ToString());
                writeLogMessage("ISOBUS initialized");
            }
        }

        /// <summary>
        /// Convert serial number to unit id number in the form of integer as required by eldavo.ToBytes()
        /// </summary>
        /// <returns>returns a uint for the serial number of the connected unit</returns>
        private uint getIdentityNumber()
        {
            uint Number = 0;
            string SerialNumber = appController.orSettings.ActiveSystem.SerialNumber;
            // Removes every 'T', 'P' and '-', so "T12-345" becomes "12345".
            SerialNumber = SerialNumber.Replace("T", "");
            SerialNumber = SerialNumber.Replace("P", "");
            SerialNumber = SerialNumber.Replace("-", "");
            try
            {
                // Empty, non-numeric or out-of-range text throws here, and the result then stays
                // 0.
                Number = UInt32.Parse(SerialNumber);
            }
            catch (Exception)
            {
                writeLogMessage("Failed to retrieve identity number: " + appController.orSettings.ActiveSystem.SerialNumber);
            }
            return Number;
        }

        private void writeLogMessage(String message)
        {
            appController.StatusMessage.WriteLine(string.Format("{0}: {1}", DateTime.Now.ToString("HH:mm:ss.ffff"), message));
        }
    }
}
