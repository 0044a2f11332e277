/*
 * Sets up a navigation controller's own bus identity and its expected partner devices from two
 * inputs, the steering hardware type and the machine controller type. The constructor picks a
 * source address and NAME fields for the steering type, rejects types it doesn't handle, and
 * subscribes to partner connections. Partner setup builds a NAME and mask for each enabled
 * partner: IMU, steering controller, machine controller and two IO controllers. It registers some
 * of them in the bus device list at fixed addresses, then adds each as a partner. Connection
 * events start periodic heart-beat timers for Fendt steering controllers and the Amazone Pantera,
 * and eavesdropped traffic goes to the Claas or CNH machine-controller parser.
 */
using System;
using System.Linq;
using Mivatix.Ibs;
using Mivatix.Common;

namespace Mivatix.Eldavo
{
    /// <summary>
    /// Provides the high level navigation control for Welvedex terminals
    /// </summary>
    /// <remarks>Extension of VehicleNavigationController</remarks>
    /// \ingroup eldavo_vehctrl
    public sealed class WelvedexNavigation : VehicleNavigationController
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="type">Steering controller hardware type</param>
        /// <param name="identityNumber">NAME identity number</param>
        /// <param name="bus">IBS core reference</param>
        /// \date 2012/06/19
        public WelvedexNavigation(IbsStuHardwareType type, UInt32 identityNumber, IbsNetworkManagement bus)
            : base(bus)
        {
            // StuType is set first because the switch below reads it back, and InitStuPartner and
            // onPartnerConnection branch on the same value later.
            StuType = type;
            // Default source address for hardware types whose case does not override it;
            // IntelliSteer, TrueTracker, LegacyAutoPilot, AutoPilot, TaskController, WelvedexGuide
            // and DealerGuide all keep this value.
            SourceAddress = 28;
            // Fields common to every steering type are set here. The switch then fills
            // SelfConfigurableAddress, ManufacturerCode, IndustryGroup and DeviceClass per type,
            // so none of those four is left at its default for an accepted type.
            IbsNAME TempName = new IbsNAME
            {
                DeviceClassInstance = 0,
                Function = 23,
                FunctionInstance = 0,
                IdentityNumber = identityNumber,
                EcuInstance = 0,
            };

            // Going by the cases below, these types keep source address 28: AmazonePantera,
            // MfAutoGuideIntegrated, DeutzFahrAgroskyPved, both Challenger series, both Claas
            // types and JcbFastrac. For example, MfSmartTouchTablet leaves with source address
            // 171, a non-self-configurable address and the NAVTRONICS/AGRICULTURE/TRACTOR NAME.
            switch (StuType)
            {
                case IbsStuHardwareType.AmazonePantera:
                    TempName.SelfConfigurableAddress = true;
                    TempName.ManufacturerCode = MC.NAVTRONICS;
                    TempName.IndustryGroup = IG.AGRICULTURE;
                    TempName.DeviceClass = DC.TRACTOR;
                    break;
                case IbsStuHardwareType.MfAutoGuideIntegrated:
                    TempName.SelfConfigurableAddress = true;
                    TempName.ManufacturerCode = MC.BEELINE;
                    TempName.IndustryGroup = IG.GLOBAL;
                    TempName.DeviceClass = DC.NON_SPECIFIC;
                    break;
                case IbsStuHardwareType.MfAutoGuide:
                    SourceAddress = 30;
                    TempName.SelfConfigurableAddress = false;
                    TempName.ManufacturerCode = MC.NAVTRONICS;
                    TempName.IndustryGroup = IG.AGRICULTURE;
                    TempName.DeviceClass = DC.TRACTOR;
                    break;
                case IbsStuHardwareType.MfSmartTouchTablet:
                    SourceAddress = 171;
                    TempName.SelfConfigurableAddress = false;
                    TempName.ManufacturerCode = MC.NAVTRONICS;
                    TempName.IndustryGroup = IG.AGRICULTURE;
                    TempName.DeviceClass = DC.TRACTOR;
                    break;
                case IbsStuHardwareType.DeutzFahrAgrosky:
                    SourceAddress = 44;
                    TempName.SelfConfigurableAddress = false;
                    TempName.ManufacturerCode = MC.WELVEDEX;
                    TempName.IndustryGroup = IG.AGRICULTURE;
                    TempName.DeviceClass = DC.TRACTOR;
                    break;
                case IbsStuHardwareType.DeutzFahrAgroskyPved:
                    TempName.SelfConfigurableAddress = true;
                    TempName.ManufacturerCode = MC.BEELINE;
                    TempName.IndustryGroup = IG.AGRICULTURE;
                    TempName.DeviceClass = DC.NON_SPECIFIC;
                    break;                    
                case IbsStuHardwareType.ChallengerMtBseries:
                case IbsStuHardwareType.ChallengerMtCDseries:
                case IbsStuHardwareType.ClaasAtpReady:
                case IbsStuHardwareType.ClaasXerionAtpReady:
                case IbsStuHardwareType.JcbFastrac:
                    TempName.SelfConfigurableAddress = false;
                    TempName.ManufacturerCode = MC.NAVTRONICS;
                    TempName.IndustryGroup = IG.AGRICULTURE;
                    TempName.DeviceClass = DC.TRACTOR;
                    break;
                case IbsStuHardwareType.FendtVarioGuideContainer:
                case IbsStuHardwareType.FendtVarioGuideIntegrated:
                    SourceAddress = 44;
                    TempName.SelfConfigurableAddress = false;
                    TempName.ManufacturerCode = MC.NAVTRONICS;
                    TempName.IndustryGroup = IG.AGRICULTURE;
                    TempName.DeviceClass = DC.TRACTOR;
                    break;
                case IbsStuHardwareType.SauerDanfossPved:
                    SourceAddress = 170;
                    TempName.SelfConfigurableAddress = true;
                    TempName.ManufacturerCode = MC.NAVTRONICS;
                    TempName.IndustryGroup = IG.AGRICULTURE;
                    TempName.DeviceClass = DC.TRACTOR;
                    break;
                // Any other hardware type throws here, before NAME is assigned and before the
                // connection handler is attached, so a rejected instance never reacts to partner
                // connections.
                default:
                    throw new ArgumentException("Invalid steering type");

            }

            // The NAME is assigned only after the switch has completed it, so the property never
            // holds a half-filled NAME.
            NAME = TempName;
            // This handler is what starts the heart-beat timers. Without it, Fendt VarioGuide
            // steering and the Pantera machine controller would never get periodic messages.
            PartnerConnection += onPartnerConnection;
        }

        /// <summary>
        /// Reads from bus message that cannot be used directly for the establishment of communication(eavesdrop)
        /// </summary>
        /// <param name="message">Received message.</param>
        /// \date 2012/07/09      
        public override void HandleEavesDrop(IbsMessage message)
        {
            // Every message is dropped until the machine controller is ready, so neither parser
            // sees traffic received before that point.
            if (!IsMcuReady)
                return;

            // Both Claas variants share the single claasMcu field, because InitMcuPartner stores
            // either variant there. The Xerion case differs only in its IsXerion flag.
            if (McuType == IbsMachineControllerType.ClaasAtpReady || McuType == IbsMachineControllerType.ClaasXerionAtpReady)
                claasMcu.Parse(message);

            // This check is independent of the Claas check above. McuType can match at most one of
            // them, so each message reaches at most one parser.
            if (McuType == IbsMachineControllerType.CaseNewHollandSteyr)
                cnhMcu.Parse(message);
        }

        /// <summary>
        /// Initialize all known partner devides
        /// </summary>
        /// \date 2012/06/19
        override protected void InitPartnerDevices()
        {
            // Each Init method returns at once when its own Has flag is false, so any subset of
            // partners can be enabled. This order fixes the order of the AddPartner calls and of
            // the status lines written.
            InitImuPartner();
            InitStuPartner();
            InitMcuPartner();
            InitIocPartner();
            InitIoc2Partner();
        }

        /// <summary>
        /// Initialize partner device (DynamIQ)
        /// </summary>
        /// \date 2012/06/19
        void InitImuPartner()
        {
            if (!HasIMU)
                return;

            // The IMU's function instance is part of its NAME as well as its mask, so only
            // instance 0 is described. The NAME's identity number is left at its default and has
            // no mask entry.
            IbsNAME TempName = new IbsNAME
            {
                SelfConfigurableAddress = true,
                ManufacturerCode = MC.NAVTRONICS,
                IndustryGroup = IG.AGRICULTURE,
                DeviceClass = DC.TRACTOR,
                Function = 45,
                FunctionInstance = 0
            };

            // Every field set in the NAME above is also masked with all bits, so each of them,
            // including SelfConfigurableAddress, forms part of the description of the IMU partner.
            IbsMask TempMask = new IbsMask
            {
                SelfConfigurableAddress = MaskAll,
                ManufacturerCode = MaskAll,
                IndustryGroup = MaskAll,
                DeviceClass = MaskAll,
                Function = MaskAll,
                FunctionInstance = MaskAll,
            };

            // The label appears on this device object. The status line below is written under this
            // controller's own Label.
            myIMU = new DynamIQ(TempName, TempMask)
            {
                Label = "IMU-0"
            };

            AddPartner(myIMU);
            myIsoBus.WriteStatusUpdate(Label, "DynamIQ partner initialized");
        }

        /// <summary>
        /// Initialize partner device (steering controller)
        /// </summary>
        /// \date 2012/06/19
        void InitStuPartner()
        {
            if (!HasSTU)
                return;

            // These defaults are shared by all steering types. The switch overrides only what
            // differs, for instance IndustryGroup for ClaasAtpReady and SauerDanfossPved, and
            // DeviceClass for the tractor-class types.
            IbsNAME TempName = new IbsNAME
            {
                IndustryGroup = IG.AGRICULTURE,
                DeviceClass = DC.NON_SPECIFIC,
                DeviceClassInstance = 0,
                FunctionInstance = 0,
                EcuInstance = 0,
                IdentityNumber = 0
            };

            // The base mask covers SelfConfigurableAddress, ManufacturerCode and Function. Cases
            // that also care about the ECU instance or function instance add those fields to the
            // mask themselves.
            IbsMask TempMask = new IbsMask
            {
                SelfConfigurableAddress = MaskAll,
                ManufacturerCode = MaskAll,
                Function = MaskAll,
            };

            switch (StuType)
            {
                case IbsStuHardwareType.AmazonePantera:
                    TempName.ManufacturerCode = MC.WELVEDEX;
                    TempName.Function = 134;
                    TempName.FunctionInstance = 0;
                    TempName.EcuInstance = 0;
                    TempMask.FunctionInstance = MaskAll;
                    TempMask.EcuInstance = MaskAll;
                    // Assigning zero removes SelfConfigurableAddress from the mask that the
                    // initializer set to MaskAll, while FunctionInstance and EcuInstance are
                    // added. The Pantera steering partner is therefore described by a different
                    // set of fields than the other types.
                    TempMask.SelfConfigurableAddress = 0;
                    break;
                case IbsStuHardwareType.MfAutoGuideIntegrated:
                    TempName.ManufacturerCode = MC.CAT;
                    TempName.Function = 134;
                    TempName.SelfConfigurableAddress = false;
                    break;
                case IbsStuHardwareType.ClaasAtpReady:
                    TempName.ManufacturerCode = MC.SAUER_DANFOSS;
                    TempName.Function = 16;
                    TempName.IndustryGroup = IG.GLOBAL;
                    TempName.EcuInstance = 1;
                    TempName.SelfConfigurableAddress = false;
                    TempMask.EcuInstance = MaskAll;
                    break;
                case IbsStuHardwareType.DeutzFahrAgrosky:
                case IbsStuHardwareType.ChallengerMtCDseries:
                case IbsStuHardwareType.ClaasXerionAtpReady:
                case IbsStuHardwareType.MfAutoGuide:
                    TempName.ManufacturerCode = MC.SAUER_DANFOSS;
                    TempName.Function = 16;
                    TempName.FunctionInstance = 0;
                    TempName.EcuInstance = 0;
                    TempName.SelfConfigurableAddress = false;
                    break;
                case IbsStuHardwareType.MfSmartTouchTablet:
                    TempName.ManufacturerCode = MC.SAUER_DANFOSS;
                    TempName.Function = 16;
                    TempName.EcuInstance = 1;
                    TempName.SelfConfigurableAddress = false;
                    TempMask.EcuInstance = MaskAll;
                    break;
                case IbsStuHardwareType.DeutzFahrAgroskyPved:
                    TempName.ManufacturerCode = MC.SAUER_DANFOSS;
                    TempName.Function = 16;
                    TempName.DeviceClass = DC.TRACTOR;
                    TempName.SelfConfigurableAddress = false;
                    // For this type the steering controller is also entered in the bus device list
                    // with source address 19, using the NAME as completed so far.
                    myIsoBus.BusDevices.Add(new IbsDeviceBase(TempName, 19));
                    break;
                case IbsStuHardwareType.SauerDanfossPved:
                    TempName.ManufacturerCode = MC.SAUER_DANFOSS;
                    TempName.Function = 16;
                    TempName.IndustryGroup = IG.GLOBAL;
                    TempName.FunctionInstance = 0;
                    TempName.EcuInstance = 1;
                    TempName.SelfConfigurableAddress = false;
                    TempMask.EcuInstance = MaskAll;
                    break;
                case IbsStuHardwareType.ChallengerMtBseries:
                    TempName.ManufacturerCode = MC.THORSEN_TEKNIK;
                    TempName.Function = 16;
                    TempName.DeviceClass = DC.TRACTOR;
                    TempName.SelfConfigurableAddress = false;
                    break;
                // Of the steering types the constructor accepts, JcbFastrac,
                // FendtVarioGuideContainer and FendtVarioGuideIntegrated reach this case. Their
                // steering controller is registered in the bus device list at source address 240.
                default:
                    TempName.ManufacturerCode  = MC.SAUER_DANFOSS;
                    TempName.Function = 16;
                    TempName.DeviceClass = DC.TRACTOR;
                    TempName.SelfConfigurableAddress = false;
                    myIsoBus.BusDevices.Add(new IbsDeviceBase(TempName, 240));
                    break;
            }

            // StuType is passed on so the steering controller can build type-specific messages.
            // onPartnerConnection later relies on this object for the Fendt heart-beat messages.
            mySTU = new SteeringController(TempName, TempMask, StuType)
            {
                Label = "STU-0"
            };

            AddPartner(mySTU);
            myIsoBus.WriteStatusUpdate(Label, "Steering Controller partner initialized");
        }

        /// <summary>
        /// Initialize partner device (machine controller)
        /// </summary>
        /// \date 2012/06/19
        void InitMcuPartner()
        {
            if (!HasMCU)
                return;

            // Each supported type stores its controller twice: in a type-specific field for calls
            // that only that class offers, and in myMCU for the shared code path.
            switch (McuType)
            {
                case IbsMachineControllerType.AmazonePantera:
                    // The Pantera and CNH controllers get no fixed source address and are not
                    // added to the bus device list. Deutz, Claas and JCB are registered at
                    // addresses 6, 210 and 39.
                    panteraMcu = new PanteraMachineController()
                    {
                        Label = "PMC"
                    };
                    myMCU = panteraMcu;
                    myIsoBus.WriteStatusUpdate(Label, "Amazone Pantera Machine Controller partner initialized");
                    break;
                case IbsMachineControllerType.CaseNewHollandSteyr:
                    cnhMcu = new NewHollandMachineController()
                    {
                        Label = "NMC"
                    };
                    myMCU = cnhMcu;
                    myIsoBus.WriteStatusUpdate(Label, "Case New Holland Machine Controller partner initialized");
                    break;
                case IbsMachineControllerType.DeutzFahrAgrosky:
                    deutzMcu = new DeutzMachineController()
                    {
                        SourceAddress = 6,
                        Label = "DMC"
                    };
                    // The entry uses the controller's own NAME and the source address set in the
                    // initializer just above, so the two values always agree.
                    myIsoBus.BusDevices.Add(new IbsDeviceBase(deutzMcu.NAME, deutzMcu.SourceAddress));
                    myMCU = deutzMcu;
                    myIsoBus.WriteStatusUpdate(Label, "Deutz-Fahr Machine Controller partner initialized");
                    break;
                case IbsMachineControllerType.ClaasAtpReady:
                    claasMcu = new ClaasMachineController()
                    {
                        SourceAddress = 210,
                        Label = "CMC"
                    };
                    myIsoBus.BusDevices.Add(new IbsDeviceBase(claasMcu.NAME, claasMcu.SourceAddress));
                    myMCU = claasMcu;
                    myIsoBus.WriteStatusUpdate(Label, "Claas Machine Controller partner initialized");
                    break;
                case IbsMachineControllerType.ClaasXerionAtpReady:
                    // This is the same class as the ClaasAtpReady case, with IsXerion set and a
                    // different label. Storing it in claasMcu lets HandleEavesDrop handle both
                    // Claas types through one parser.
                    claasMcu = new ClaasMachineController()
                    {
                        SourceAddress = 210,
                        Label = "XMC",
                        IsXerion = true
                    };
                    myIsoBus.BusDevices.Add(new IbsDeviceBase(claasMcu.NAME, claasMcu.SourceAddress));
                    myMCU = claasMcu;
                    myIsoBus.WriteStatusUpdate(Label, "Xerion Machine Controller partner initialized");
                    break;
                case IbsMachineControllerType.JcbFastrac:
                    jcbMcu = new JcbMachineController()
                    {
                        SourceAddress = 39,
                        Label = "JMC"
                    };
                    myIsoBus.BusDevices.Add(new IbsDeviceBase(jcbMcu.NAME, jcbMcu.SourceAddress));
                    myMCU = jcbMcu;
                    myIsoBus.WriteStatusUpdate(Label, "JCB Machine Controller partner initialized");
                    break;
                // An unknown machine controller type returns before AddPartner, leaving myMCU as
                // it was and writing no status line.
                default:
                    return;
            }

            AddPartner(myMCU);
        }

        /// <summary>
        /// Initialize partner device (IO controller)
        /// </summary>
        /// \date 2012/06/19
        void InitIocPartner()
        {
            if (!HasIOC)
                return;

            // This NAME differs from the second IO controller's only in FunctionInstance, 0 here
            // against 2 there. FunctionInstance is in both masks.
            IbsNAME TempName = new IbsNAME
            {
                IndustryGroup = IG.AGRICULTURE,
                DeviceClass = DC.AUX_UNIT,
                ManufacturerCode = MC.NAVTRONICS,
                Function = 66,
                FunctionInstance = 0
            };

            IbsMask TempMask = new IbsMask
            {
                ManufacturerCode = MaskAll,
                DeviceClass = MaskAll,
                Function = MaskAll,
                FunctionInstance = MaskAll,
            };

            // Unlike the second IO controller, this one is not entered in the bus device list with
            // a fixed address.
            myIOC = new IOController(TempName, TempMask)
            {
                Label = "IOC-0"
            };

            AddPartner(myIOC);
            myIsoBus.WriteStatusUpdate(Label, "IO Controller partner initialized");
        }

        /// <summary>
        /// Initialize partner device (IO controller)
        /// </summary>
        /// \date 2012/06/19
        void InitIoc2Partner()
        {
            if (!HasIOC2)
                return;

            IbsNAME TempName = new IbsNAME
            {
                IndustryGroup = IG.AGRICULTURE,
                DeviceClass = DC.AUX_UNIT,
                ManufacturerCode = MC.NAVTRONICS,
                Function = 66,
                FunctionInstance = 2
            };

            // The second IO controller is registered at source address 0x6B (107) before its
            // partner object is created.
            myIsoBus.BusDevices.Add(new IbsDeviceBase(TempName, 0x6B));

            IbsMask TempMask = new IbsMask
            {
                ManufacturerCode = MaskAll,
                DeviceClass = MaskAll,
                Function = MaskAll,
                FunctionInstance = MaskAll, 
            };

            myIOC2 = new IOController(TempName, TempMask)
            {
                Label = "IOC-2"
            };

            AddPartner(myIOC2);
            // The text is the same as the first IO controller's, so the log alone cannot tell
            // which IO controller was initialized.
            myIsoBus.WriteStatusUpdate(Label, "IO Controller partner initialized");
        }

        /// <summary>
        /// Callback for connection event
        /// </summary>
        /// <param name="sender">Connected device</param>
        /// <param name="e">Event arguments</param>
        /// \date 2012/06/19
        void onPartnerConnection(object sender, EventArgs e)
        {
            // The cast assumes every connection event is raised with an IbsPartnerDevice as
            // sender. Any other sender type throws InvalidCastException here.
            IbsPartnerDevice connectedDevice = (IbsPartnerDevice)sender;
            
            // The steering check and the machine controller check below are separate ifs, so each
            // is evaluated for every connection regardless of the other's result.
            if (mySTU != null && mySTU.Equals(connectedDevice.NAME))
            {
                if (StuType == IbsStuHardwareType.FendtVarioGuideContainer || StuType == IbsStuHardwareType.FendtVarioGuideIntegrated)
                {
                    // The flag makes the timer get registered only once per instance, even if the
                    // steering controller connects again. Nothing in this file clears it.
                    if (!flgVarioGuideFound)
                    {
                        flgVarioGuideFound = true;

                        // A 100 ms period gives the 10 Hz rate, and every tick sends two messages,
                        // so the Fendt controller receives 20 messages per second.
                        myIsoBus.MyEventGen.Add(100, FendtHeartBeat, null, TimerMode.Periodic);
                        myIsoBus.WriteStatusUpdate(Label, "Start sending periodic heart-beat messages to Fendt VarioGuide (10Hz)");
                    }
                }
            }

            if (myMCU != null)
            {
                if (myMCU.Equals(connectedDevice.NAME))
                {
                    // The flag is checked before McuType, and both must hold. A repeated Pantera
                    // connection therefore adds no second timer.
                    if (!flgPanteraFound && McuType == IbsMachineControllerType.AmazonePantera)
                    {
                        flgPanteraFound = true;

                        // A 250 ms period gives 4 Hz, with a heart-beat and a guidance status
                        // message sent on each tick.
                        myIsoBus.MyEventGen.Add(250, PanteraHeartBeat, null, TimerMode.Periodic);
                        myIsoBus.WriteStatusUpdate(Label, "Start sending periodic heart-beat messages to Amazone Pantera (4Hz)");
                    }
                }
            }
        }

        /// <summary>
        /// Fendt heart-beat function (Heart Beat message is send in 100ms interval (10Hz))
        /// </summary>
        /// <param name="sender">Timer causing the fendt heart beat</param>
        /// <param name="e">Event args</param>
        /// \date 2012/06/19
        void FendtHeartBeat(object sender, EventArgs e)
        {
            // A tick while the bus is not ready sends nothing. The timer keeps running, so sending
            // resumes on the first tick after the bus becomes ready.
            if (!myIsoBus.Ready)
                return;

            // This timer is added only after mySTU has matched a connected device, so mySTU is set
            // whenever this runs. The auto-steer message always goes out before the wheel message.
            myIsoBus.Send(mySTU.FendtHeartBeatAutoSteer());
            myIsoBus.Send(mySTU.FendtHeartBeatWheel());
        }

        /// <summary>
        /// Pantera heart-beat function (Heart Beat message is send in 250ms interval (4Hz))
        /// </summary>
        /// <param name="sender">Timer causing the Pantera heart beat</param>
        /// <param name="e">Event args</param>
        /// \date 2012/06/19
        void PanteraHeartBeat(object sender, EventArgs e)
        {
            if (!myIsoBus.Ready)
                return;

            // panteraMcu is the Pantera-specific reference. It is set whenever this timer exists,
            // because the timer is added only when McuType is AmazonePantera and myMCU has
            // matched.
            myIsoBus.Send(panteraMcu.HeartBeat());
            myIsoBus.Send(panteraMcu.GuidanceStatus());
        }

        /// <summary>
        /// The unchecked cast of -1 sets every bit of the mask type, so a field given MaskAll is
        /// masked in full.
        /// </summary>
        const IbsMaskType MaskAll = unchecked((IbsMaskType)(-1));

        /// <summary>
        /// These flags guard the one-time registration of the heart-beat timers in
        /// onPartnerConnection.
        /// </summary>
        bool flgPanteraFound;
        bool flgVarioGuideFound;
        /// <summary>
        /// These are typed views of the machine controller that InitMcuPartner creates. At most one
        /// is assigned per McuType, except that both Claas types share claasMcu.
        /// </summary>
        JcbMachineController jcbMcu;
        ClaasMachineController claasMcu;
        DeutzMachineController deutzMcu;
        NewHollandMachineController cnhMcu;
        PanteraMachineController panteraMcu;
    }
}
