/*
 * Drives one liquid fertilizer injector over the IBS bus. Initialize registers the injector at a
 * fixed address and starts a timer that sends its speed and system command again and again. The
 * configuration command goes out only when SendConfigurationCommand is called. The setters fill
 * the injector structs that those sends serialize, incoming group-extension frames update its
 * status, and bus problems are reported as StatusUpdate text.
 */
using System;
using Mivatix.Ibs;
using Mivatix.Common;

namespace Mivatix.Lfi
{
    public class LiquidFertilizerController : IbsDevice
    {
        public delegate void MessageEventHandler(string message);
        public event MessageEventHandler StatusUpdate;


        /// <summary>
        /// Bus address the injector is registered under and that outgoing commands are sent to.
        /// </summary>
        private const byte PARTNER_ADDRESS = 107;
        /// <summary>
        /// Null until Initialize runs AddPartners; the properties below and
        /// SendConfigurationCommand dereference it, so they throw if used earlier.
        /// </summary>
        private LiquidFertilizerInjector lfi;


        public LiquidFertilizerController(IbsNAME name, byte sourceAddress, IbsNetworkManagement bus)
            : base(name, sourceAddress, bus)
        {
        }


        public void Initialize()
        {
            // The partner must exist before the timer starts, because each tick reads lfi.
            AddPartners();

            WriteStatusUpdate("Start sending LFI Speed and System Commands (10Hz)");
            // A period of 100 matches the 10 Hz in the message above.
            myIsoBus.MyEventGen.Add(100, SendSpeedAndSystemCommand, null, TimerMode.Periodic);
        }


        public override void HandleGlobalDestination(IbsMessage message)
        {
        }


        public override void HandleGroupExtension(IbsMessage message)
        {
            // Frames arriving before Initialize are dropped unparsed.
            if (lfi != null)
                lfi.Parse(message);
        }


        /// <summary>
        /// Scaled by 1000 and truncated to a ushort, so 2.5 becomes 2500; values above 65.535 do
        /// not fit.
        /// </summary>
        public float GpsSpeed { set { lfi.Command.GpsSpeed = (ushort)(value * 1000f); } }
        public DirectionStatus DrivingDirection { set { lfi.Command.MachineDirection = value; } }
        public OnOffStatus OnOffCommand { get { return lfi.Command.OnOffCommand; } set { lfi.Command.OnOffCommand = value; } }

        public byte NumberOfElements { get { return lfi.Configuration.NumberOfElements; } set { lfi.Configuration.NumberOfElements = value; } }
        public float ElementWidth { get { return lfi.Configuration.ElementWidth; } set { lfi.Configuration.ElementWidth = value; } }
        public float DesiredElementFlow { get { return lfi.Configuration.DesiredElementFlow; } set { lfi.Configuration.DesiredElementFlow = value; } }
        public float DesiredRating { get { return lfi.Configuration.DesiredRating; } set { lfi.Configuration.DesiredRating = value; } }

        public float ActualRating { get { return lfi.Status.ActualRating; } }
        public bool Alarm { get { return lfi.Status.Alarm; } }


        public void SendConfigurationCommand()
        {
            if (myIsoBus.Ready)
            {
                myIsoBus.Send(lfi.ConfigurationCommand(this.SourceAddress));
            }
            else
            {
                WriteStatusUpdate("CAN-Bus is OFF-LINE");
                WriteStatusUpdate("Can't send LFI Configuration Command");
            }
        }


        #region Private methods

        private void SendSpeedAndSystemCommand(object sender, EventArgs e)
        {
            if (myIsoBus.Ready)
            {
                myIsoBus.Send(lfi.SpeedAndSystemCommand(this.SourceAddress));
            }
            else
            {
                WriteStatusUpdate("CAN-Bus is OFF-LINE");
                WriteStatusUpdate("Stop sending LFI Speed and System Commands");
                // The callback unregisters itself, so sending stays stopped after the bus recovers
                // until another Initialize call adds it again.
                myIsoBus.MyEventGen.Remove(SendSpeedAndSystemCommand);
            }
        }


        private void AddPartners()
        {
            IbsNAME lfNAME = new IbsNAME { SelfConfigurableAddress = false, ManufacturerCode = MC.BvL, IndustryGroup = IG.AGRICULTURE, DeviceClass = DC.FERTILIZER, DeviceClassInstance = 0, IdentityNumber = 0, Function = 132, FunctionInstance = 0, EcuInstance = 0 };
            IbsMask lfMask = new IbsMask { SelfConfigurableAddress = IbsMaskType.Care, Function = IbsMaskType.Care };

            // Records the injector NAME at its fixed address in the bus device list before the
            // partner object is created.
            myIsoBus.BusDevices.Add(new IbsDeviceBase(lfNAME, PARTNER_ADDRESS));
            // The object initializer assigns Mask after the constructor runs, with only Function
            // marked as Care.
            lfi = new LiquidFertilizerInjector(lfNAME, lfMask) { SourceAddress = PARTNER_ADDRESS, Mask = new IbsMask { Function = IbsMaskType.Care } };
            Partners.Add(lfi);
        }


        private void WriteStatusUpdate(string message)
        {
            // Null when nothing is subscribed, in which case the text is discarded.
            if (StatusUpdate != null)
                StatusUpdate(message);
        }

        #endregion
    }
}
